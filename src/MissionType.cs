/// <summary>
/// MissionManager adds the component named after the value plus "Mission", e.g. Score gives ScoreMission.
/// </summary>
public enum MissionType {
	FirstPass,
	Score,
	Pass,
	TimeLimit,
	LongPass,
	Combo,
	Graze,
	CauseSlidetackle,
	GoalFromOutsideTheArea,
	PostAndGoal,
	BurnRivals,
	BurnGoalkeeper,
	BreakFrozenRivals,
	SecretPlay
}
