/*
 * EventArgs subclass carrying one settable GameObject, Player, for its handlers.
 */
using System;
using UnityEngine;

public class RivalBurnedEventArgs : EventArgs
{
    public GameObject Player { get; set; }
}
