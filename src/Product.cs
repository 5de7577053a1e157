/*
 * Shop item data with identity, name, price, purchase state and icon; iconPath is virtual so
 * subclasses supply a fixed path.
 */
using UnityEngine;

public class Product
{
    public virtual string iconPath { get; set; }

    public string id { get; set; }
    public string name { get; set; }
    public int price { get; set; }
    public bool purchased { get; set; }    
    public string iconTextureName { get; set; }
}
