/*
 * Drives a menu unit into battle. Start puts the animator in idle. OnBattleTransition sends the
 * NavMeshAgent to a waypoint chosen by unitType, switches to the run animation and scales the
 * animation speed from the agent speed.
 */
using UnityEngine;
using UnityEngine.AI;


public class MenuUnitMoveToBattle : MonoBehaviour
{
    public NavMeshAgent agent;
    public Animator anim;
    public string unitType;

	// Start is called before the first frame update
	void Start()
	{
		anim.SetTrigger("NormalIdle");
		anim.ResetTrigger("NormalRun");
	}

	//Define battle destination
	public void OnBattleTransition()
	{
		// Catapult, shakespeare and healer, and archers while the highest score is below 2500,
		// stop at a waypoint first. ResetDest later redirects them to the common point at z 15.
		if(unitType == "catapult")
		{
			agent.SetDestination(new Vector3(.9f, transform.position.y, 5));
			Invoke("ResetDest", 6f);
		}
		else if (unitType == "shakespeare")
		{
			agent.SetDestination(new Vector3(-.6f, transform.position.y, 5));
			Invoke("ResetDest", 6f);
		}
		else if (unitType == "healer")
		{
			agent.SetDestination(new Vector3(.9f, transform.position.y, 5));
			Invoke("ResetDest", 6f);
		}
		else if(unitType == "archer" && Manager.instance.getHighestScoreReached() < 2500)
		{
			print("Setting dest");
			agent.SetDestination(new Vector3(.2f, transform.position.y, -1));
			Invoke("ResetDest", 2.8f);
		}
		else
		{
			agent.SetDestination(new Vector3(0, transform.position.y, 15));
		}
		anim.SetTrigger("NormalRun");
		anim.ResetTrigger("NormalIdle");
		// Animation playback follows the agent's movement speed: an agent speed of 5 plays the
		// animation at 3.5.
		anim.speed = agent.speed * 0.7f;
	}

	void ResetDest()
	{
		agent.SetDestination(new Vector3(0, transform.position.y, 15));
	}
}
