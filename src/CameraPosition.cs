/// <summary>
/// Where FollowerCamera sits from its target; Center is the default branch and Freeze keeps the camera as it is.
/// </summary>
public enum CameraPosition {
	Center,
	Bottom,
	BottomLeft,
	BottomRight,
	Left,
	Right,
	Top,
	TopLeft,
	TopRight,
	Freeze
}
