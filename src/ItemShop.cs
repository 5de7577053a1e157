/*
 * Unity component that holds one public string id, set per object.
 */
using UnityEngine.UI;
using UnityEngine;

public class ItemShop : MonoBehaviour {

    public string id;
}
