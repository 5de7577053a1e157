using UnityEngine;

/// <summary>
/// Rival goalkeeper. It slides along x to stay on the line between the ball and the goal centre,
/// no farther than guardRange from the centre, and a ball hitting it ends the match as a rival
/// does.
/// </summary>
public class Goalkeeper : PlayerBase
{
    /// <summary>
    /// Farthest the goalkeeper moves from the goal centre along x, and how fast it moves there.
    /// </summary>
    private float guardRange = 2.5f;
    private float guardSpeed = 3f;

    private Transform ball;
    private Transform goal;
    private bool isGuarding = true;

    protected override void Awake()
    {
        base.Awake();

        ball = GameObject.FindWithTag("Ball").transform;
        goal = GameObject.FindWithTag("Goal").transform;
    }

    void Update()
    {
        if (!isGuarding)
            return;

        Vector3 position = cachedTransform.position;
        Vector3 goalPosition = goal.position;
        Vector3 ballPosition = ball.position;

        // Where the line from the ball to the goal centre crosses the goalkeeper's z.
        float guardX = goalPosition.x;
        float ballDistance = ballPosition.z - goalPosition.z;
        if (Mathf.Abs(ballDistance) > 0.01f)
            guardX += (ballPosition.x - goalPosition.x) * Mathf.Clamp01((position.z - goalPosition.z) / ballDistance);

        guardX = Mathf.Clamp(guardX, goalPosition.x - guardRange, goalPosition.x + guardRange);
        position.x = Mathf.MoveTowards(position.x, guardX, guardSpeed * Time.deltaTime);
        cachedTransform.position = position;
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Ball" && GameManager.instance.isGameOver == false)
        {
            col.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            GameManager.instance.GameOver();
        }
    }

    protected override void PerformGameOverActions()
    {
        base.PerformGameOverActions();

        isGuarding = false;
        faceExpressionManager.SetHappy();
        if (animator.isActiveAndEnabled)
            animator.SetTrigger("Win");
    }

    protected override void PerformWinActions()
    {
        base.PerformWinActions();

        isGuarding = false;
        faceExpressionManager.SetSad();
        if (animator.isActiveAndEnabled)
            animator.SetTrigger("Lose");
    }

    protected override void SetAnimatorController()
    {
        animator.runtimeAnimatorController = PlayerManager.instance.goalKeeperAnimatorController;
    }
}
