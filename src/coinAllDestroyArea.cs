/*
 * Hands every collider that enters this trigger to coinCollect as a map collection.
 */
using UnityEngine;

//全屏幕的区域 ,包括宝石传送到地图外部
public class coinAllDestroyArea : MonoBehaviour {
	void OnTriggerEnter(Collider collisionInfo)
	{
        gameManager.Instance.coinCollect(collisionInfo.gameObject,logicManager.coinDestroyAreaType.map);
	}
}
