/*
 * Skin product whose icons come from a fixed locker-room path and which carries the race it gives.
 */
using UnityEngine;

public class PlayerSkin : Product
{
	public override string iconPath
	{
		get
		{
			return "LockerRoom/Skins";
		}
	}

    public Race race { get; set; }
}
