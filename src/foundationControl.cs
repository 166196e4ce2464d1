/*
 * Runs a reward fund panel. One gem purchase unlocks the fund, and after that each tier row can be
 * claimed once for gems when any of three level values reaches its requirement. All progress lives
 * in the digit string DataManager.foundation: character 0 marks the purchase, and character i+1
 * marks tier i as claimed. Start builds one FoundationSingle row per fundation table entry and
 * wires its BuyEvent to takeReward. Buying and claiming then rewrite the string, refresh the
 * button states, raise UpdateUIGem and recompute the foundationMsg notice.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class foundationControl : MonoBehaviour
{
    private DataManager _dataManager;
    public GameObject unit;
    public UIGrid grid;

    private int buyGemNum = 0;
    public UILabel buylabel;

    public GameObject btn_buy;
    public GameObject foundationMsg;

    public delegate void UpdateUIHandler();     //UI updating events
    public event UpdateUIHandler UpdateUICoin;
    public event UpdateUIHandler UpdateUIGem;

    // Use this for initialization
    private void Start()
    {
        _dataManager = SaveDataManager.Instance._dataManager;
        // The purchase price comes from the label's text, so that text must be a plain integer, or
        // int.Parse throws.
        buyGemNum = int.Parse(buylabel.text);
        setBarData();
    }

    private void OnEnable()
    {
        // On the first enable, OnEnable runs before Start, so the grid is still empty and nothing
        // happens. Later enables refresh the rows after level changes.
        setSingleBtnState();
    }

    private void setBarData()
    {
        Dictionary<int, TableItemtbl_fundation> _dict = Tabletbl_fundation.Instance().AllData();
        // Rows are looked up with _dict[i] from 0 upward, so table ids must run from 0 to Count-1
        // without gaps; a gap throws KeyNotFoundException.
        for (var i = 0; i < _dict.Count; i++)
        {
            GameObject go = Instantiate(unit);
            go.SetActive(true);
            go.name = "unit" + i.ToString();
            grid.AddChild(go.transform);
            go.transform.localScale = new Vector3(1, 1, 1);

            FoundationSingle single = go.GetComponent<FoundationSingle>();
            single.setFundatonData(_dict[i]);
            single.BuyEvent += takeReward;
            // Row i uses state slot i+1 because slot 0 is the purchase flag. The row is claimable
            // while its slot reads 0, and slots past the end of the string count as 0.
            single.cantake = getFoundationState(i + 1) == 0;
            single.foundationindex = i + 1;
        }
        setbuyBtnState();
    }

    private void setbuyBtnState()
    {
        // The buy button shows only while the purchase flag is 0.
        if (getFoundationState(0) == 0)
        {
            btn_buy.SetActive(true);
        }
        else
        {
            btn_buy.SetActive(false);
        }

        for (int i = 0; i < grid.GetChildList().Count; i++)
        {
            Transform t = grid.GetChild(i);
            FoundationSingle single = t.GetComponent<FoundationSingle>();
            setSingleBtnState(single);
        }
    }

    public void setSingleBtnState()
    {
        for (int i = 0; i < grid.GetChildList().Count; i++)
        {
            Transform t = grid.GetChild(i);
            FoundationSingle single = t.GetComponent<FoundationSingle>();
            setSingleBtnState(single);
        }
    }

    public void buyFoundation()//购买养成基金
    {
        // For example, with 500 gems and a price of 300, 300 is deducted, leaving 200. With 200
        // gems the else branch runs and nothing is deducted.
        if (_dataManager.gems >= buyGemNum)
        {
            _dataManager.UpdateGemsNum(buyGemNum * -1);
            if (UpdateUIGem != null)
            {
                UpdateUIGem();
            }
            Tooltip.Instance.ShowEasyTip(Words.BuySucess);
            // Setting slot 0 lets every row's claim button appear on the refresh that follows.
            setfoundationState(0, 1);
            setbuyBtnState();
            updateFoundationMsg();
        }
        else
        {
            Debug.Log("buy foundation faild");
            Tooltip.Instance.ShowTip(Words.NotEnoughGem, TooltipType.Button_toShop);
            // On failure the panel hides itself after showing the tip that offers the shop.
            this.gameObject.SetActive(false);
        }
    }

    public void takeReward(FoundationSingle single)//领取
    {
        if (single.cantake)
        {
            // The requirement is met when any one of level[0], level[1] or level[2] reaches
            // needlevel. For example, levels 3, 7 and 2 with needlevel 5 pass through level[1].
            if (_dataManager.level[0] >= single.needlevel || _dataManager.level[1] >= single.needlevel || _dataManager.level[2] >= single.needlevel)
            {
            }
            else
            {
                return;
            }
            _dataManager.UpdateGemsNum(single._data.m_count);
            if (UpdateUIGem != null)
            {
                UpdateUIGem();
            }

            // The in-memory flag and the stored slot are both cleared here, so the same row cannot
            // pay out twice.
            single.cantake = false;
            setfoundationState(single.foundationindex, 1);
            setSingleBtnState(single);
            updateFoundationMsg();
        }
    }

    private void setSingleBtnState(FoundationSingle single)
    {
        // There are four visual states: not bought hides the button; claimable with the level met
        // shows "label" in colour; claimable below the level shows "label11" greyed; already
        // claimed shows "label1" greyed.
        if (getFoundationState(0) == 0)
        {
            single.btn_get.SetActive(false);
        }
        else if (single.cantake)
        {
            if (_dataManager.level[0] >= single.needlevel || _dataManager.level[1] >= single.needlevel || _dataManager.level[2] >= single.needlevel)
            {
                single.btn_get.SetActive(true);
                single.btn_get.transform.Find("label").gameObject.SetActive(true);
                single.btn_get.transform.Find("label1").gameObject.SetActive(false);
                single.btn_get.transform.Find("label11").gameObject.SetActive(false);
                GrayUIController.Instance.ChangeUISpriteToGray(single.btn_get.GetComponent<UISprite>(), false, true);
            }
            else
            {
                single.btn_get.SetActive(true);
                single.btn_get.transform.Find("label").gameObject.SetActive(false);
                single.btn_get.transform.Find("label1").gameObject.SetActive(false);
                single.btn_get.transform.Find("label11").gameObject.SetActive(true);
                GrayUIController.Instance.ChangeUISpriteToGray(single.btn_get.GetComponent<UISprite>(), true, true);
            }
        }
        else
        {
            single.btn_get.SetActive(true);
            single.btn_get.transform.Find("label").gameObject.SetActive(false);
            single.btn_get.transform.Find("label1").gameObject.SetActive(true);
            single.btn_get.transform.Find("label11").gameObject.SetActive(false);
            GrayUIController.Instance.ChangeUISpriteToGray(single.btn_get.GetComponent<UISprite>(), true, false);
            //显示为已领取
        }
    }

    //获取养成基金状态
    private int getFoundationState(int index)
    {
        // For example, with "1010", index 0 gives 1 (bought), index 1 gives 0, index 2 gives 1
        // (claimed), and index 5 is past the end, so it gives 0.
        string foundation = SaveDataManager.Instance._dataManager.foundation;
        if (index >= foundation.Length)
        {
            return 0;
        }
        string state = foundation[index].ToString();
        return int.Parse(state);
    }

    //设置养成基金状态
    private void setfoundationState(int index, int value)
    {
        // Indexes past the end are ignored, so the stored string must already be long enough to
        // hold every slot.
        string foundation = SaveDataManager.Instance._dataManager.foundation;
        if (index >= foundation.Length)
        {
            return;
        }
        StringBuilder sb = new StringBuilder(foundation);
        string state = foundation[index].ToString();
        // The replacement is limited to the one character at index. For example, "1000" with index
        // 2 and value 1 becomes "1010". value must be a single digit, or the slot positions shift.
        sb.Replace(state, value.ToString(), index, 1);

        SaveDataManager.Instance._dataManager.foundation = sb.ToString();
    }

    public void updateFoundationMsg()
    {
        foundationMsg.SetActive(false);
        DataManager _data = SaveDataManager.Instance._dataManager;
        string foundation = _data.foundation;
        Dictionary<int, TableItemtbl_fundation> _dict = Tabletbl_fundation.Instance().AllData();
        // While the fund is unbought, the notice stays hidden.
        if (foundation[0].ToString().Equals("0"))
        {
            foundationMsg.SetActive(false);
            return;
        }
        for (var i = 0; i < _dict.Count; i++)
        {
            // A tier whose slot lies past the end of the string stops the scan with the notice
            // hidden.
            if (i + 1 >= foundation.Length)
            {
                return;
            }
            // The claim level is read from m_name as text, and non-numeric text throws.
            int levelleft = int.Parse(_dict[i].m_name);
            if (_data.level[0] >= levelleft || _data.level[1] >= levelleft || _data.level[2] >= levelleft)
            {
                if (foundation[i + 1].ToString().Equals("0"))
                {
                    // The notice appears as soon as one tier is both reachable by level and
                    // unclaimed.
                    foundationMsg.SetActive(true);
                    return;
                }
            }
        }
        foundationMsg.SetActive(false);
    }
}
