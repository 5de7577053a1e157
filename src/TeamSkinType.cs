/// <summary>
/// Values follow declaration order, White 0 to BrownLight 7; each Light follows its base.
/// </summary>
public enum TeamSkinType {
	White,
	WhiteLight,
	Asian,
	AsianLight,
	Black,
	BlackLight,
	Brown,
	BrownLight
}
