/*
 * Review prompt shown as an orderly window; each button stores a flag in the data manager and
 * destroys the window.
 */
using UnityEngine;

//评论功能
public class Vote : OrderlyWindow {
	public Vote(){
	}
	
	public override void Process(){
		gameObject.SetActive(true);
		TweenScale ts = GetComponent<TweenScale>();
		ts.ResetToBeginning();
		ts.PlayForward();
	}
	
	//接受评论
	public void OnAcceptBtnClicked(){
		gameManager.Instance._dataManager.pinglunFinished = 1;
		PlatformInterface.getInstance().kaipinglun();
		// Destroy takes effect at the end of the frame, so the gem reward below still runs.
		Destroy(this.gameObject);
		
		//奖励20钻石
		gameManager.Instance._dataManager.UpdateGemsNum(20);
		UIManagerForMainScene.Instance.updateGemNumShow(true);
	}
	
	//refuse
	public void OnRefuseBtnClicked(){
		gameManager.Instance._dataManager.pinglunRefused = 1;
		Destroy(this.gameObject);
	}
	
	//later
	public void OnLaterBtnClicked(){
		gameManager.Instance._dataManager.dailyPinglunFinished = 1;
		Destroy(this.gameObject);
	}
}
