/*
 * When an object tagged Ball enters this trigger, goalDone fires before GameManager records the
 * win.
 */
using UnityEngine;

public class Goal : MonoBehaviour
{
    public event System.Action goalDone;

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Ball"){
            OnGoalDone();
            GameManager.instance.Win();            
        }
    }

    protected virtual void OnGoalDone(){
        if(goalDone != null)
            goalDone();
    }
}
