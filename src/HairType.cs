/// <summary>
/// LockerRoomBase loads the hair texture named after the value plus "Hair", e.g. SpikeyHair.
/// </summary>
public enum HairType {
	Bald,
	Shaved,
	Spikey,
	MidLong,
	Ponytail,
	Mohawk,
	AfroShort,
	AfroLong,
	Dreads
}
