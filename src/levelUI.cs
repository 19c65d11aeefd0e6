using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class levelUI : MonoBehaviour
{
	private worldScr wrld; // общий скрипт игрового мира
	
	public GameObject pause; // блок паузы
	public GameObject black; // просто блок
	public GameObject askWindow; // окно запроса помощи
	public GameObject helpWindow; // окно с текстом помощи
	public GameObject b_skip; // кнопка skip
	public GameObject b_no;
	public GameObject b_yes;
	public GameObject b_ok;
	public Text helpText; // это текст помощи
	private string zone1ForAndr = "YOUR_ADCOLONY_ZONE_ID_1"; // Id зоны AdColony андриод
	private string zone2ForAndr = "YOUR_ADCOLONY_ZONE_ID_2";
	
	// Use this for initialization
	void Start()
	{
		wrld = GameObject.Find("_Scriptor").GetComponent<worldScr>(); // получение ссылки на общий скрипт мира
		
		AdColony.OnVideoFinished = OnVideoFinished; // для работы AdColony
		AdColony.OnV4VCResult = OnV4VCResult;
		
		AdColony.Configure("version:1.0,store:google", "YOUR_ADCOLONY_APP_ID", // Инициализация AdColony для андриод
		new string[] { zone1ForAndr, zone2ForAndr });
		
	}

    // Играть ролик
    public void PlayAVideo(string zoneID)
    {
		if (AdColony.IsVideoAvailable(zoneID))
		{
		    Debug.Log("Play AdColony Video");
		    AdColony.ShowVideoAd(zoneID);
		}
		else
		    Debug.Log("Video Not Available");
	}
	
	/// <summary>
    /// Видео закончилось.
    /// </summary>
    /// <param name="ad_was_shown">Было ли показано видео.</param>
    void OnVideoFinished(bool ad_was_shown)
    {
        Debug.Log("On Video Finished");
    }

    /// <summary>
    /// 播放积分广告.
    /// </summary>
    /// <param name="zoneID">ID广告。</param>
    /// <param name="prePopup">弹出前的广告.</param>
    /// <param name="postPopup">弹出后的广告。</param>
    public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup)
    {
        if (AdColony.IsV4VCAvailable(zoneID))
        {
            Debug.Log("Play AdColony V4VC Ad");

            // 弹出前
            if (prePopup)
                AdColony.OfferV4VC(postPopup, zoneID);
            else
                AdColony.ShowV4VC(postPopup, zoneID);
        }
        else
            Debug.Log("V4VC Ad Not Available");
    }

    /// <summary>
    /// 回调广告播放结果
    /// </summary>
    /// <param name="success">播放成功.</param>
    /// <param name="name">Currency name.</param>
    /// <param name="amount">增加或减少的积分值.</param>
    void OnV4VCResult(bool success, string name, int amount)
    {
        if (success)
		{
		    Debug.Log("V4VC SUCCESS: name = " + name + ", amount = " + amount);
			showHelp(); // показываем ответ и кнопку для скипа
		}
		else
		    Debug.LogWarning("V4VC FAILED!");
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	public void clkPause()
	{
		// получим ссылку на скрипты и проиграем звук
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
		pause.SetActive(true); // открываем блок паузы
		Time.timeScale = 0; // останавливаем время игры
	}
	
	public void clkKeyboard()
	{
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void clkRestart()
	{
		Application.LoadLevel(Application.loadedLevel); // перезагрузи уровень
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void clkHelp() 
	{
		Time.timeScale = 0;
		b_skip.SetActive(false);
		if(MyConst.noAds) // удалена реклама непосредственно
		{
			helpWindow.SetActive(true);
			showHelp(); // подстановка помощи
		}
		else if(PlayerPrefs.GetInt("hint", 0) == 0) // иначе если просмотра не осуществлялось
		{
			askWindow.SetActive(true); // мы запрашиваем обычную помощь
		}
		else
		{
			helpWindow.SetActive(true);
			loadAds();
		}
		
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void clkAskYes() // реагируем на ответ ДА в окне запроса
	{
		loadAds();
		helpWindow.SetActive(true);
		askWindow.SetActive(false);
		
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void showAdsVideo()
	{
		if(MyConst.noAds)
		return; // если убрали рекламу - ничего не показываем
		
		if(Advertisement.IsReady("video"))
		{
			Advertisement.Show("video");
		}else if (AdColony.IsVideoAvailable(zone1ForAndr)) // иначе пробуем AdColony
		{
			PlayAVideo(zone1ForAndr);
		}
	}
	
	public void loadAds()
	{
		if(Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
		else if (AdColony.IsV4VCAvailable(zone2ForAndr))
		{ // теперь AdColony
			PlayV4VCAd(zone2ForAndr, false, false);
		}
		else
		{
			helpText.text = LocScr.getHelpRoom(37);
		}
	}
	
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
			showHelp();
				break;
			case ShowResult.Skipped:
			helpText.text = LocScr.getHelpRoom(37);
			    Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				helpText.text = LocScr.getHelpRoom(37);
			    Debug.LogError("The ad failed to be shown.");
				break;
		}
	}
	
	public void showHelp()
	{
		PlayerPrefs.SetInt("hint", 1);
		helpText.text = LocScr.getHelpRoom(Application.loadedLevel+38); // показываем текст помощи для текущего уровня
		b_skip.SetActive(true);
	}
	
	public void clkAskNo()
	{
		askWindow.SetActive(false);
		Time.timeScale = 1;
		
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void clkHelpOk()
	{
		Time.timeScale = 1;
		helpWindow.SetActive(false);
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void clkHelpSkip()
	{
		helpWindow.SetActive(false);
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
		PlayerPrefs.SetInt("level", Mathf.Max(PlayerPrefs.GetInt("level", 1), Application.loadedLevel-1));
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel+1); // переходим на следующий уровень
	}
	
	public void dLeft()
	{ // связка управления
		wrld.clkLeft();
	}
	
	public void uLeft()
	{
		wrld.upLeft();
	}
	
	public void dRight()
	{
		wrld.clkRight();
	}
	
	public void uRight()
	{
		wrld.upRight();
	}
	
	public void dUp()
	{
		wrld.clkJump();
	}
}
