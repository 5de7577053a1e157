/// <summary>
/// Each race has an "Alt" twin, which RivalLockerRoom picks when both teams share a race.
/// </summary>
public enum Race {
	European,
	EuropeanAlt,
	Asian,
	AsianAlt,
	African,
	AfricanAlt,
	Latino,
	LatinoAlt,
	Nordic,
	NordicAlt
}
