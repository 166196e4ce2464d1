/*
 * Reports physical collisions with this object to coinCollect as main collections, ignoring
 * objects tagged pushbox or wall.
 */
using UnityEngine;

public class coinDestroyArea_main_contro : MonoBehaviour {
	
	void OnCollisionEnter(Collision collisionInfo)
	{
        if (collisionInfo.gameObject.tag == "pushbox" || collisionInfo.gameObject.tag == "wall")
        {
            return;
        }
        gameManager.Instance.coinCollect(collisionInfo.gameObject, logicManager.coinDestroyAreaType.main);
	}
}
