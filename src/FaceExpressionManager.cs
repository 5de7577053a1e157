/*
 * Changes a character's face by shifting the texture offset of one of its materials to a cell of a
 * face sheet; each public Set method maps to one enum value, and SetExpression looks up its offset
 * in a shared static table.
 */
using UnityEngine;
using System.Collections.Generic;

public class FaceExpressionManager : MonoBehaviour {

	public enum FaceExpression {
		Idle,
		Happy,
		Sad,
		Angry,
		Furious,
		Tongue,
		Confident
	};

	/// <summary>
	/// The map is a public static field, so a change to it affects every character that sets an
	/// expression afterwards.
	/// </summary>
	public static Dictionary<FaceExpression, Vector2> faceExpressionMap = new Dictionary<FaceExpression, Vector2> () {
		{ FaceExpression.Idle, new Vector2(0.055f, 0.72f) },
		{ FaceExpression.Angry, new Vector2(0.38f, 0.72f) },
		{ FaceExpression.Happy, new Vector2(0.71f, 0.72f) },
		{ FaceExpression.Furious, new Vector2(0.38f, 0.38f) },
		{ FaceExpression.Sad, new Vector2(0.05f, 0.38f) },
		{ FaceExpression.Tongue, new Vector2(0.05f, 0.07f) },
		{ FaceExpression.Confident, new Vector2(0.71f, 0.38f) }
	};


	public void SetIdle() {
		SetExpression (FaceExpression.Idle);
	}
	public void SetAngryFace() {
		SetExpression (FaceExpression.Angry);
	}
	public void SetHappy() {
		SetExpression (FaceExpression.Happy);
	}
	public void SetFurious() {
		SetExpression (FaceExpression.Furious);
	}
	public void SetSad() {
		SetExpression (FaceExpression.Sad);
	}
	public void SetTongue() {
		SetExpression (FaceExpression.Tongue);
	}
	public void SetConfident() {
		SetExpression (FaceExpression.Confident);
	}

	private void SetExpression(FaceExpression faceExpression) {
		// Needs a TikiPlayer/Character child whose renderer has at least five materials; reading
		// materials gives this renderer its own copies, so only this character's face changes.
		transform.Find ("TikiPlayer/Character").GetComponent<Renderer> ().materials [4].mainTextureOffset = faceExpressionMap [faceExpression];
	}
}
