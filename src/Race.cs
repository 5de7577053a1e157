/// <summary>
/// Each race has an "Alt" twin; when both teams share a race, RivalLockerRoom gives the rivals the twin.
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
