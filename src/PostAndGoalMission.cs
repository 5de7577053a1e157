/*
 * Completes the mission when a goal follows a touch of the goal's posts: DoInitialize wires
 * PostTouched to the posts and CheckPostTouched to the goal, and any player receiving the ball
 * clears the shared postTouched flag.
 */
using UnityEngine;

public class PostAndGoalMission : Mission {

    bool postTouched;

    protected override void DoInitialize() {
        GameObject goal = GameObject.FindWithTag("Goal");
        goal.GetComponent<Goal>().goalDone += CheckPostTouched;
        goal.transform.Find("Posts").GetComponent<PostCollision>().postTouched += PostTouched;

        // A player getting the ball starts a new play, so an earlier post touch no longer counts.
        foreach (var player in GameObject.FindGameObjectsWithTag("Player")) {
            player.GetComponent<PlayerController>().ballReceived += (sender, e) => postTouched = false;
        }
    }

    void PostTouched() {
        postTouched = true;
    }

    void CheckPostTouched() {
        // A goal scored without a post touch since the last reception leaves the mission open.
        if (postTouched) {
            MissionCompleted();
        }
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.PostAndGoalMission);
        }
    }
}
