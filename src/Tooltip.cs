/*
 * Shows one shared popup with a message and buttons chosen by TooltipType, and runs the matching
 * action when its get button is pressed. ShowTip fills the label, replays the scale tween, applies
 * the type through SetType and pauses the game. The stored _type then steers OnGetBtnClicked. Shop
 * and gift actions wait behind pending orderly windows on the main-scene UI manager. ShowEasyTip
 * reuses the same object but hides the main widgets.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tooltip : MonoBehaviour {
	/// <summary>
	/// Set in the constructor and again in Awake, so Instance stays usable after Awake deactivates
	/// the object.
	/// </summary>
	private static Tooltip inst;
	TooltipType _type = TooltipType.NoButton;
	
	public UILabel content;
	
	public GameObject button_get;
	public GameObject button_tans;
	public GameObject button2;
	public GameObject buttonFree;
	public GameObject tomatoIcon;
	
	public GameObject closeBtn;
	
	public GameObject widgets;
	TweenScale ts;
	
	public GameObject easytip;
	Dictionary<GameObject, EasyTip> easyTipMap = new Dictionary<GameObject, EasyTip>();
	
	Tooltip(){
		inst = this;
	}
	public static Tooltip Instance
	{
		get { return inst; }
	}

	void Awake(){
		inst = this;
		ts = GetComponent<TweenScale>();
		
		widgets.SetActive(false);
		this.gameObject.SetActive(false);
	}

	
	/// <summary>
	/// buttonFree is not hidden here, so its state carries over from one tip to the next.
	/// </summary>
	void HideAll(){
		button_get.SetActive(false);
		button_tans.SetActive(false);
		button2.SetActive(false);
		tomatoIcon.SetActive(false);
		closeBtn.SetActive(false);
	}
	
	void SetType(TooltipType type){
		_type = type;
		HideAll();
		
		switch(_type){
		case TooltipType.NoButton:
			closeBtn.SetActive(true);
			break;
		case TooltipType.Gift4FstNoCoin:
			button_get.SetActive(true);
			if (gameManager.Instance._hero == 0){
				tomatoIcon.SetActive(true);
			}
			else{
				tomatoIcon.SetActive(false);
			}

			break;
		case TooltipType.Button_toShop:
			button_get.SetActive(true);
			closeBtn.SetActive(true);
			break;
		case TooltipType.Button_transStage:
			button_tans.SetActive(true);
			closeBtn.SetActive(true);
			break;
		// Shows no button and sets Time.timeScale to 0, so time-scaled updates stop while this tip
		// is up.
		case TooltipType.AlphaVersion:
			gameManager.Instance.Pause();
			Time.timeScale = 0.0f;
			break;
		case TooltipType.TeachBossReward:
			button_get.SetActive(true);
			break;
		case TooltipType.BuySucess:
			closeBtn.SetActive(true);
			break;
		case TooltipType.BuyFail:
			closeBtn.SetActive(true);
			break;
		case TooltipType.ToShopOrWatchAD:
			button2.SetActive(true);
			break;
		}
		
	}

	//默认为NoButton
	public void ShowTip(string strContent, TooltipType type = TooltipType.NoButton){
        // While the tooltip is active, any new call is dropped whatever its type, so the tip on
        // screen keeps its text and buttons.
        if (this.gameObject.activeSelf && _type == type)
        {
            return;
        }
        if (gameObject.activeSelf)
        {
            return;
        }

        this.gameObject.SetActive(true);
		widgets.SetActive(true);
		if (content != null){
			content.text = strContent;
		}
		
		if (ts == null){
			ts = GetComponent<TweenScale>();
		}
		ts.ResetToBeginning();
		ts.PlayForward();
		
		SetType(type);

        if (gameManager.Instance != null)
        {
            gameManager.Instance.Pause();
        }
		
		// Enabled here and disabled in ShowEasyTip, so only full tips run that component.
		if (GetComponent<SetAndClearCurrWindow>() != null){
			GetComponent<SetAndClearCurrWindow>().enabled = true;
		}
	}


    public void OnFreeBtnClicked()
    {
        ADManager.Instance.advertisement(ADManager.ADType.FromNoCoin, PlayADSucceed);
    }

    /// <summary>
    /// Ad callback: grants one reward entry of type 1 and count 30, passes 1 to the daily ad
    /// counter and hides the tooltip.
    /// </summary>
    public void PlayADSucceed()
    {
        List<RewardInfo> coins = new List<RewardInfo>();

        RewardInfo info = new RewardInfo();
        info.type = 1;
        info.count = 30;
        coins.Add(info);
        UIManagerForMainScene.Instance.MultiReward(coins, false, true);

        gameManager.Instance._dataManager.UpdataDailyADRewardNum_shop(1);
        this.gameObject.SetActive(false);
    }

    public void OnTransStageBtnClicked(){
		gameManager.Instance.SwitchScene();
	}

	/// <summary>
	/// Runs the action for the type set by the last ShowTip. CheckAfterWndAction is then called for
	/// every type, including those that do nothing.
	/// </summary>
	public void OnGetBtnClicked(){
		switch(_type){
		case TooltipType.NoButton:
			break;
		case TooltipType.Gift4FstNoCoin:
			if (UIManagerForMainScene.Instance.HasOrderlyWindowToShow()){
				UIManagerForMainScene.Instance.AddAfterWndAction(logicManager.Instance.Gift4FirstNoCoin);
			}
			else{
				logicManager.Instance.Gift4FirstNoCoin();
			}
			
			break;
		case TooltipType.Button_toShop:
		case TooltipType.ToShopOrWatchAD:
			if (UIManagerForMainScene.Instance != null && UIManagerForMainScene.Instance.HasOrderlyWindowToShow()){
				UIManagerForMainScene.Instance.AddAfterWndAction(ShowShop);
			}
			else{
				ShowShop();
			}
			break;
		case TooltipType.TeachBossReward:
			gameManager.Instance._dataManager.UpdateCoinNum(500);
			UIManagerForMainScene.Instance.updateCoinsNumShow(true);
			break;
		case TooltipType.Button_transStage:
			OnTransStageBtnClicked();
			break;
		case TooltipType.BuySucess:
			break;
		case TooltipType.BuyFail:
			break;
		}

        if (UIManagerForMainScene.Instance != null)
        {
            UIManagerForMainScene.Instance.CheckAfterWndAction();
        }
	}
	
	/// <summary>
	/// Chooses the shop by comparing the label text with the Words strings, so only tips shown with
	/// exactly Words.NotEnoughGem or Words.NotEnoughCoin open one, and other text does nothing. The
	/// main-scene UI manager is preferred when present.
	/// </summary>
	public void ShowShop(){
		if (UIManagerForMainScene.Instance != null){
			if (content.text == Words.NotEnoughGem){
				UIManagerForMainScene.Instance.ShowGemShop();
			}
			else if (content.text == Words.NotEnoughCoin){
				UIManagerForMainScene.Instance.ShowCoinShop();
			}
		}
		else if (UIManager.Instance != null){
			if (content.text == Words.NotEnoughGem){
				UIManager.Instance.OnAddGemButtonClicked();
			}
			else if (content.text == Words.NotEnoughCoin){
				UIManager.Instance.OnAddCoinButtonClicked();
			}
		}
	}
	
	/// <summary>
	/// The object stays active afterwards, so a later ShowTip returns early until the object is
	/// deactivated.
	/// </summary>
	public void ShowEasyTip(string content){
		this.gameObject.SetActive(true);
		widgets.SetActive(false);
		
		easytip.GetComponent<EasyTip>().SetText(content);
		
		if (GetComponent<SetAndClearCurrWindow>() != null){
			GetComponent<SetAndClearCurrWindow>().enabled = false;
		}
	}
	
	public void RemoveEasyTip(EasyTip etip){
	}
}
