/*
 * Slides the motor selection buttons between two layouts. In the first, the start, next and refit
 * buttons sit where the scene placed them and the buy button is one unit lower. In the second,
 * those three move to mirrored x positions and the buy button returns to its scene height.
 * InitPosition records both sets of positions, and Start then calls HideBuyMotorButton so the
 * screen opens in the scene layout. The isShowBuyButton flag makes each show or hide call move
 * buttons only when the layout actually changes, either instantly or through iTween.
 */
using UnityEngine;

public class MotorController : MonoBehaviour 
{
	//引用游戏中按钮，开始游戏按钮，选择关卡按钮，改装/升级按钮，购买按钮
	public  GameObject  StartGameButton;
	//引用游戏中开始游戏按钮的两个坐标，原位与滑动位
	private  Vector3  startOriginPosition;
	private  Vector3  startMovePosition;
		
	public  GameObject  SelectLevelButton;
	//引用游戏中选择关卡按钮的两个坐标，原位与滑动位
	private  Vector3  selectOriginPosition;
	private  Vector3  selectMovePosition;
		
	public  GameObject  RefitUpdateButton;
	
	public  GameObject  RefitUpdateButtonBG;
	public  GameObject  RefitUpdateButtonIcon;
	public  GameObject  RefitUpdateButtonLabel;
	//引用游戏中改装/升级按钮的两个坐标，原位与滑动位
	private  Vector3  refitOriginPosition;
	private  Vector3  refitMovePosition;
		
	public  GameObject  BuyMotorButton;
	//引用游戏中购买按钮的两个坐标，原位与滑动位
	private  Vector3  buyOriginPosition;
	private  Vector3  buyMovePosition;
	//是否显示购买按钮
	private  bool  isShowBuyButton;
	
	/// <summary>
	/// Icon that bobs up and down while the refit button is enabled and sits at local y 0 while it
	/// is disabled.
	/// </summary>
	public  GameObject  updateIcon;
	//是否显示开始摩托的按钮，true显示，false显示选择下一个
	public  bool  isShowStartGame;//true show start game button,false show select level button
	
	// Use this for initialization
	void  Start ()
	{
		//初始化状态，隐藏购买按钮
		isShowBuyButton = false;
		// Order matters: InitPosition ends with isShowBuyButton set to true, so the
		// HideBuyMotorButton call below passes its guard and moves every button to the scene
		// layout; otherwise the guard would skip the move.
		InitPosition();	
		HideBuyMotorButton();
	}
	//初始化摩托选择界面四个按钮的两个坐标，原坐标与滑动坐标
	void  InitPosition()
	{
		//开始按钮
		startMovePosition = StartGameButton.transform.localPosition;
		StartGameButton.transform.localPosition = new Vector3(-StartGameButton.transform.localPosition.x+100,StartGameButton.transform.localPosition.y,StartGameButton.transform.localPosition.z);
		startOriginPosition = StartGameButton.transform.localPosition;
		//选择下一个按钮
		selectMovePosition = SelectLevelButton.transform.localPosition;
		SelectLevelButton.transform.localPosition = new Vector3(-SelectLevelButton.transform.localPosition.x+100,SelectLevelButton.transform.localPosition.y,SelectLevelButton.transform.localPosition.z);
		selectOriginPosition = SelectLevelButton.transform.localPosition;
		//改装升级
		refitMovePosition = RefitUpdateButton.transform.localPosition;
		// The refit button mirrors around -50 instead, so x = 200 gives -200-100 = -300.
		RefitUpdateButton.transform.localPosition = new Vector3(-RefitUpdateButton.transform.localPosition.x-100,RefitUpdateButton.transform.localPosition.y,RefitUpdateButton.transform.localPosition.z);
		refitOriginPosition = RefitUpdateButton.transform.localPosition;
		//购买
		buyMovePosition = BuyMotorButton.transform.position;
		BuyMotorButton.transform.position = new Vector3(BuyMotorButton.transform.position.x ,BuyMotorButton.transform.position.y-1,BuyMotorButton.transform.position.z);
		buyOriginPosition = BuyMotorButton.transform.position;
		//将摩托选择界面的按钮移向初始位置
		StartGameButton.transform.localPosition = startOriginPosition;
		SelectLevelButton.transform.localPosition = selectOriginPosition;
		RefitUpdateButton.transform.localPosition = refitOriginPosition;
		BuyMotorButton.transform.position = buyMovePosition;
		//设置状态为显示购买按钮
		isShowBuyButton = true;
	}
	//显示开始游戏按钮，隐藏选择下一个按钮
	public void  ShowStartGameButton()
	{
		//显示开始游戏按钮
		isShowStartGame = true;
		StartGameButton.SetActive(true);
		SelectLevelButton.SetActive(false);
	}
	//隐藏开始游戏按钮，显示选择下一个按钮
	public void  ShowSelectLevelButton()
	{
		//显示选择下一个按钮
		isShowStartGame = false;
		StartGameButton.SetActive(false);
		SelectLevelButton.SetActive(true);
	}
	//开始游戏按钮，选择关卡按钮，改装/升级按钮归还位置，并显示购买按钮
	public void  ShowBuyMotorButton(int cost)
	{
		//如果当前没有显示购买按钮
		if(!isShowBuyButton)
		{
			//设置显示购买按钮
			isShowBuyButton = true;
			//是否开启动画，没有动画则将按钮移动到合适位置，有动画则平滑移动到位
			if(!GameMenuValue.isOpenAnimation)
			{
				StartGameButton.transform.localPosition = startOriginPosition;
				SelectLevelButton.transform.localPosition = selectOriginPosition;
				RefitUpdateButton.transform.localPosition = refitOriginPosition;
				BuyMotorButton.transform.position = buyMovePosition;
			}
			else
			{
				// Animated moves tween only local x for the three sliding buttons and only world y
				// for the buy button, so the other axes keep their current values.
				iTween.MoveTo(StartGameButton,iTween.Hash("x",startOriginPosition.x,"islocal",true));
				iTween.MoveTo(SelectLevelButton,iTween.Hash("x",selectOriginPosition.x,"islocal",true));
				iTween.MoveTo(RefitUpdateButton,iTween.Hash("x",refitOriginPosition.x,"islocal",true));
				iTween.MoveTo(BuyMotorButton,iTween.Hash("y",buyMovePosition.y));
			}
		}
	}
	//显示开始游戏按钮，选择关卡按钮，改装/升级按钮，并隐藏购买按钮
	public void  HideBuyMotorButton()
	{
		//如果当前显示购买按钮
		if(isShowBuyButton)
		{
			//设置没有显示购买按钮
			isShowBuyButton = false;
			//是否开启动画，没有动画则将按钮移动到合适位置，有动画则平滑移动到位
			if(!GameMenuValue.isOpenAnimation)
			{
				// The reverse of ShowBuyMotorButton: the buttons go back to their scene placement
				// and the buy button drops one unit.
				StartGameButton.transform.localPosition = startMovePosition;
				SelectLevelButton.transform.localPosition = selectMovePosition;
				RefitUpdateButton.transform.localPosition = refitMovePosition;
				BuyMotorButton.transform.position = buyOriginPosition;
			}
			else
			{
				iTween.MoveTo(StartGameButton,iTween.Hash("x",startMovePosition.x,"islocal",true));
				iTween.MoveTo(SelectLevelButton,iTween.Hash("x",selectMovePosition.x,"islocal",true));
				iTween.MoveTo(RefitUpdateButton,iTween.Hash("x",refitMovePosition.x,"islocal",true));
				iTween.MoveTo(BuyMotorButton,iTween.Hash("y",buyOriginPosition.y));
			}
		}
	}
	//设置改装/升级按钮是否可用
	public  void  SetRefitUpdateButtonEnabel(bool  isEnable)
	{
		// Disabling the UIButton component blocks clicks, while the colours and the icon animation
		// only show that state.
		RefitUpdateButton.GetComponent<UIButton>().enabled = isEnable;
		
		if(isEnable)
		{
			RefitUpdateButtonBG.GetComponent<UISprite>().color = new Color(0.5f,0,1);
			RefitUpdateButtonIcon.GetComponent<UISprite>().color  = Color.white;
			RefitUpdateButtonLabel.GetComponent<UILabel>().color = Color.white;
			// The icon ping-pongs along local y towards 7 in 0.4 second legs and keeps looping
			// until the disabled branch stops it.
			iTween.MoveTo(updateIcon,iTween.Hash("y",7f,"looptype","pingPong","easetype","linear" ,"time",0.4f, "islocal",true));
		}
		else
		{
			RefitUpdateButtonBG.GetComponent<UISprite>().color = Color.grey;
			RefitUpdateButtonIcon.GetComponent<UISprite>().color = Color.gray;
			RefitUpdateButtonLabel.GetComponent<UILabel>().color = Color.gray;
			// Stopping the tween leaves the icon mid-bounce, so its local y is reset to 0.
			iTween.Stop(updateIcon);
			updateIcon.transform.localPosition = new Vector3(updateIcon.transform.localPosition.x,0,updateIcon.transform.localPosition.z);
		}
	}
}
