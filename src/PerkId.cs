/// <summary>
/// Perk identifiers; None comes first, so it is the enum's default value.
/// </summary>
public enum PerkId {
	None,
	Slowdown,
	Fireball,
	Magnet,
	Freeze,
	EasyCombo
}
