/*
 * Runs three separate ball launchers, each worked by its own input button. Each launcher keeps a
 * ball parented under a holder transform. Pressing the button queues an aim animation. Releasing
 * it frees the ball, gives it a velocity and starts two coroutines: one spawns a replacement a
 * second later, the other destroys the thrown ball after destroyTime seconds. The third launcher
 * stops respawning once the static counter DestroyBallExp5.die reaches 6.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class NewBallExp5 : MonoBehaviour
{
    public object newball;
    /// <summary>
    /// Static template that every spawned ball is cloned from, shared by all instances of this
    /// class.
    /// </summary>
    public static Rigidbody tempBasketBall;

    public DestroyBallExp5 stopBall;
    public Transform[] pos;
	
    public Rigidbody ball1;
    public Rigidbody ball2;
    public Rigidbody ball3;
	
    public bool canControl1;
    public bool canControl2;
    public bool canControl3;
	
    public int destroyTime;
	
    public GameObject player1;
    public GameObject player2;
    public GameObject player3;
	
    public Transform b1Parent;
    public Transform b2Parent;
    public Transform b3Parent;

    public float yVel;
    public float zVel;
	
    public NewBallExp5() {
		canControl1 = true;
		canControl2 = true;
		canControl3 = true;
		destroyTime = 4;
	}

    public void Start () {
		// Only the third ball is spawned here, so ball1 and ball2 must already refer to balls
		// before their buttons are first released.
		ball3 = (Rigidbody)GameObject.Instantiate(tempBasketBall, pos[2].position, pos[2].rotation);
		ball3.transform.parent = b3Parent;
	}

	public void Update() {
		if (Input.GetButtonDown("Player1") && canControl1) {
			player1.animation.PlayQueued("aim"); }
		else if (Input.GetButtonUp("Player1") && canControl1) {
			player1.animation.PlayQueued("fire");
			ball1.transform.parent = null;
			ball1.useGravity = true;
			// Rotates the local vector (0, yVel, zVel) into world space using this object's
			// rotation.
			ball1.velocity = this.transform.TransformDirection(0,yVel,zVel);
			StartCoroutine(MakeBall1(pos[0]));
			// ball1 still holds the thrown ball at this point, because MakeBall1 yields before
			// reassigning it, so the old ball is the one destroyed.
			StartCoroutine(DestroyBall(ball1));
			canControl1 = false;
			player1.animation.PlayQueued("idle");
		}
		if (Input.GetButtonDown("Player2") && canControl2) {
			player2.animation.PlayQueued("aim"); }
		else if (Input.GetButtonUp("Player2") && canControl2) {
			player2.animation.PlayQueued("fire");
			ball2.transform.parent = null;
			ball2.useGravity = true;
			ball2.velocity = this.transform.TransformDirection(0,yVel,zVel);
			StartCoroutine(MakeBall2(pos[1]));
			StartCoroutine(DestroyBall(ball2));
			canControl2 = false;
			player2.animation.PlayQueued("idle");
		}
		if (Input.GetButtonDown("Player3") && canControl3) {
			player3.animation.PlayQueued("aim"); }
		else if (Input.GetButtonUp("Player3") && canControl3) {
			player3.animation.PlayQueued("fire");
			ball3.transform.parent = null;
			ball3.useGravity = true;
			ball3.velocity = this.transform.root.TransformDirection(0,yVel,zVel);
			StartCoroutine(MakeBall3(pos[2]));
			StartCoroutine(DestroyBall(ball3));
			canControl3 = false;
			player3.animation.PlayQueued("idle");
		}
	}

	public IEnumerator MakeBall1(object pos) {
		yield return new WaitForSeconds(1);
		ball1 = (Rigidbody)Instantiate(tempBasketBall,((Component)pos).transform.position,((Component)pos).transform.rotation);
		ball1.transform.parent = b1Parent;
		canControl1 = true;
	}

	public IEnumerator DestroyBall(Rigidbody ball) {
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}

	public IEnumerator MakeBall2(object pos) {
		yield return new WaitForSeconds(1);
		ball2 = (Rigidbody)Instantiate(tempBasketBall,((Component)pos).transform.position,((Component)pos).transform.rotation);
		ball2.transform.parent = b2Parent;
		canControl2 = true;
	}

	public IEnumerator MakeBall3(object pos) {
		// The counter is read before the wait. If it is 5 at release and reaches 6 during the
		// wait, a ball still spawns, but the check below turns control off. Above 6, nothing
		// spawns and control stays off.
		if (DestroyBallExp5.die < 6) {
			yield return new WaitForSeconds(1);
			ball3 = (Rigidbody)Instantiate(tempBasketBall,((Component)pos).transform.position,((Component)pos).transform.rotation);
			ball3.transform.parent = b3Parent;
			canControl3 = true;
		}
		if (DestroyBallExp5.die == 6) canControl3 = false;
	}
}
