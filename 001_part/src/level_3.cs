/*
 * Runs the third level's missions as a state machine checked every frame. While the static
 * menu.level_name is "level3", Update reads the hunger bar, dance count and bomb count from the
 * player's AnimationControllerExt and moves one stage at a time through dance, hunger, kill,
 * hunger, kill, dance and hunger stages, then a bomb-planting and fire step. Each stage switches
 * its HUD objects, writes the progress bar and mission text, and restarts the mission-panel fade
 * that show_panel counts down. Start must run first to place the explosives, the planting areas
 * and the players. Finishing the fire step shows the completion panel and sets menu.level_name to
 * "level4", so later frames skip the whole Update body.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class level_3 : MonoBehaviour
{
	public progress_bar pb;

	/// <summary>
	/// Kill counter for the kill stages. Update only zeroes it and compares it with 30 or 40; it is
	/// zeroed when a hunger stage ends, and on every frame while m1 is set.
	/// </summary>
	public int zombie_kills;

	public Image mission_panel;

	public Text mission_txt;

	public Text pm_txt;

	public int hunger_bar;

	public int dance_count;

	public bool panel_active;

	/// <summary>
	/// Number of show_panel calls left during which the mission panel is kept faded in. It is reset
	/// to 100 each time a stage is entered.
	/// </summary>
	public int fade_count;

	/// <summary>
	/// While true, show_panel keeps counting fade_count down. It clears itself once the count
	/// reaches zero.
	/// </summary>
	public bool onstart;

	/// <summary>
	/// Stage flags m1 to m6. Each transition sets the next flag and clears the current one, so at
	/// most one is true; all false means the opening dance stage.
	/// </summary>
	private bool m1;

	private bool m2;

	private bool m3;

	private bool m4;

	private bool m5;

	private bool m6;

	/// <summary>
	/// One-shot flags d1 to d6, each true until its stage is first shown. They make the panel fade
	/// restart once per stage instead of every frame.
	/// </summary>
	private bool d1;

	private bool d2;

	private bool d3;

	private bool d4;

	private bool d5;

	private bool d6;

	public GameObject com_panel;

	public int com_count;

	public GameObject player;

	public GameObject player1;

	public Text killtxt;

	public GameObject killimage;

	public GameObject danceimage;

	public GameObject killdancepanel;

	public GameObject firePoints;

	public GameObject explosivesPos;

	public bool chkfiree;

	public int bombcount;

	public GameObject collectBombImg;

	public GameObject goforFire;

	public GameObject firebtn;

	public GameObject bombInd;

	public GameObject plantBombImg;

	public GameObject plantBombTxt2b;

	public GameObject plantBombTxt3b;

	public GameObject plantBombTxt4b;

	/// <summary>
	/// Planting markers shown one after another as bombs are planted. Update indexes 0 to 3, so the
	/// array needs at least four entries.
	/// </summary>
	public GameObject[] BplantingArea;

	public plantBombBtn chkBombCountS;

	/// <summary>
	/// Copy of chkBombCountS.bombCount, taken on each frame of the planting step. When it reaches
	/// 4, the fire step starts.
	/// </summary>
	public int chkBombCount;

	public Text bombCounttxt;

	public GameObject bomb1;

	public GameObject bomb2;

	public GameObject BlastFirePoint;

	public GameObject bombcountImg;

	public GameObject[] danceInd;

	public chkAdds callAdds;

	/// <summary>
	/// For the public fields, values serialized in the scene replace these defaults; the private d
	/// flags keep true.
	/// </summary>
	public level_3()
	{
		fade_count = 100;
		onstart = true;
		d1 = true;
		d2 = true;
		d3 = true;
		d4 = true;
		d5 = true;
		d6 = true;
		com_count = 100;
	}

	/// <summary>
	/// firePoints is hidden in every level. The rest runs only in level 3, and zeroing danc_count
	/// makes the 10-dance stage count from zero.
	/// </summary>
	public virtual void Start()
	{
		firePoints.SetActive(false);
		if (menu.level_name == "level3")
		{
			level_1.chklevl = 3;
			explosivesPos.transform.position = new Vector3(111.925f, -0.4849f, 144.179f);
			BplantingArea[0].transform.localPosition = new Vector3(16.51f, -1.02f, 74.71f);
			bomb1.transform.localPosition = new Vector3(16.31f, -0.8798f, 74.71f);
			BplantingArea[1].transform.localPosition = new Vector3(26.97f, -1.02162f, 71.533f);
			bomb2.transform.localPosition = new Vector3(26.77f, -0.8798f, 71.533f);
			// Both player objects move to this component's own position, which serves as the
			// level's spawn point.
			player.transform.position = transform.position;
			player1.transform.position = transform.position;
			((AnimationControllerExt)GameObject.FindWithTag("player").GetComponent(typeof(AnimationControllerExt))).danc_count = 0;
			// A zero duration hides the mission panel at once, so show_panel can fade it in.
			mission_panel.CrossFadeAlpha(0, 0, false);
			danceimage.SetActive(true);
			killdancepanel.SetActive(true);
			mission_txt.text = "Dance With 10 Zombies";
			pm_txt.text = "Dance With 10 Zombies";
			show_panel();
		}
	}

	/// <summary>
	/// Transitions are checked before the per-stage display blocks. As a result, the frame a stage
	/// is entered already shows its HUD and restarts the panel fade.
	/// </summary>
	public virtual void Update()
	{
		if (menu.level_name == "level3")
		{
			PlayerPrefs.SetInt("level3", 5);
			if (!this.m1)
			{
				for (int i = 0; i < danceInd.Length; i++)
				{
					danceInd[i].SetActive(true);
				}
				// Until the first stage completes, the counter shows dance_count out of 10 using
				// the value read on the previous frame, because the read comes later.
				pb.display = "0/7";
				killtxt.CrossFadeAlpha(1, 1f, false);
				killtxt.text = "" + this.dance_count + "/10";
			}
			this.show_panel();
			// barDisplay is truncated to int, so a hunger stage passes only once it is at least
			// 1.0; 0.99 gives 0.
			this.hunger_bar = (int)((AnimationControllerExt)GameObject.FindWithTag("player").GetComponent(typeof(AnimationControllerExt))).barDisplay;
			this.dance_count = ((AnimationControllerExt)GameObject.FindWithTag("player").GetComponent(typeof(AnimationControllerExt))).danc_count;
			// All flags must be false, so a later return to 10 dances cannot restart the chain.
			if (this.dance_count == 10 && !this.m1 && !this.m2 && !this.m3 && !this.m4 && !this.m5 && !this.m6)
			{
				for (int i = 0; i < danceInd.Length; i++)
				{
					danceInd[i].SetActive(false);
				}
				this.m1 = true;
				danceimage.SetActive(false);
				killdancepanel.SetActive(false);
				killtxt.CrossFadeAlpha(0, 1f, false);
				// Writes a fixed amount under coins, replacing the stored value rather than adding
				// to it; each later stage writes a larger amount.
				PlayerPrefs.SetInt("coins", 5);
			}
			if (this.m1 && this.hunger_bar >= 1)
			{
				this.zombie_kills = 0;
				this.m2 = true;
				this.m1 = false;
				PlayerPrefs.SetInt("coins", 10);
			}
			if (this.zombie_kills >= 30 && this.m2)
			{
				this.m3 = true;
				this.m2 = false;
				PlayerPrefs.SetInt("coins", 15);
			}
			if (this.m3 && this.hunger_bar >= 1)
			{
				this.m4 = true;
				this.m3 = false;
				this.zombie_kills = 0;
				PlayerPrefs.SetInt("coins", 20);
			}
			if (this.m4 && this.zombie_kills >= 40)
			{
				for (int i = 0; i < danceInd.Length; i++)
				{
					danceInd[i].SetActive(true);
				}
				this.m5 = true;
				this.m4 = false;
				((AnimationControllerExt)GameObject.FindWithTag("player").GetComponent(typeof(AnimationControllerExt))).danc_count = 0;
				this.dance_count = 0;
				PlayerPrefs.SetInt("coins", 25);
			}
			if (this.m5 && this.dance_count == 15)
			{
				for (int i = 0; i < danceInd.Length; i++)
				{
					danceInd[i].SetActive(false);
				}
				this.m6 = true;
				this.m5 = false;
				PlayerPrefs.SetInt("coins", 30);
			}
			if (this.m6 && this.hunger_bar >= 1)
			{
				// The player's count is only compared with 0 and 1. Below 1 shows the collect
				// prompts; exactly 1 hides them and opens the planting step.
				this.bombcount = ((AnimationControllerExt)GameObject.FindWithTag("player").GetComponent(typeof(AnimationControllerExt))).count;
				if (this.bombcount < 1)
				{
					collectBombImg.SetActive(true);
					bombInd.SetActive(true);
				}
				if (this.bombcount == 1)
				{
					collectBombImg.SetActive(false);
					bombInd.SetActive(false);
				}
			}
			if (this.m6 && this.hunger_bar >= 1 && this.bombcount == 1)
			{
				plantBombImg.SetActive(true);
				plantBombTxt2b.SetActive(false);
				plantBombTxt3b.SetActive(false);
				plantBombTxt4b.SetActive(true);
				bombcountImg.SetActive(true);
				this.chkBombCount = this.chkBombCountS.bombCount;
				bombCounttxt.text = "" + this.chkBombCount;
				// Each planted bomb hides the marker just used and shows the next one. At count 2,
				// area 1 goes off and area 2 on; at 4 the last marker is hidden.
				if (this.chkBombCount == 0)
				{
					BplantingArea[0].SetActive(true);
				}
				if (this.chkBombCount == 1)
				{
					BplantingArea[0].SetActive(false);
					BplantingArea[1].SetActive(true);
				}
				if (this.chkBombCount == 2)
				{
					BplantingArea[1].SetActive(false);
					BplantingArea[2].SetActive(true);
				}
				if (this.chkBombCount == 3)
				{
					BplantingArea[2].SetActive(false);
					BplantingArea[3].SetActive(true);
				}
				if (this.chkBombCount == 4)
				{
					BplantingArea[3].SetActive(false);
				}
			}
			// This test does not check m6. It runs on every frame while the count stays 4,
			// re-reading chkFire from the level_1 component on the object named level1.
			if (this.chkBombCount == 4)
			{
				firePoints.SetActive(true);
				goforFire.SetActive(true);
				plantBombImg.SetActive(false);
				BlastFirePoint.SetActive(true);
				bombcountImg.SetActive(false);
				this.chkfiree = ((level_1)GameObject.Find("level1").GetComponent(typeof(level_1))).chkFire;
			}
			// Changing level_name here makes the outer guard false on later frames, so the ad
			// check and completion panel run once.
			if (this.chkfiree)
			{
				firebtn.SetActive(false);
				goforFire.SetActive(false);
				BlastFirePoint.SetActive(false);
				callAdds.checkAdStatus();
				com_panel.SetActive(true);
				menu.level_name = "level4";
			}
			if (this.m1)
			{
				// Each display block sets the bar to its stage number over 7; for example, m3
				// gives 3/7, about 0.43.
				pb.barDisplay = 1f/7f;
				pb.display = "1/7";
				mission_txt.text = "Fill the Hunger Bar";
				pm_txt.text = "Fill the Hunger Bar";
				this.zombie_kills = 0;
				if (this.d1)
				{
					this.fade_count = 100;
					this.onstart = true;
					this.d1 = false;
				}
				this.show_panel();
			}
			if (this.m2)
			{
				killimage.SetActive(true);
				killdancepanel.SetActive(true);
				killtxt.CrossFadeAlpha(1, 1f, false);
				killtxt.text = "" + this.zombie_kills + "/30";
				pb.barDisplay = 2f/7f;
				pb.display = "2/7";
				mission_txt.text = "Kill 30 Zombies/People";
				pm_txt.text = "Kill 30 Zombies/People";
				if (this.d2)
				{
					this.fade_count = 100;
					this.onstart = true;
					this.d2 = false;
				}
				this.show_panel();
			}
			if (this.m3)
			{
				killtxt.CrossFadeAlpha(0, 1f, false);
				killimage.SetActive(false);
				killdancepanel.SetActive(false);
				pb.barDisplay = 3f/7f;
				pb.display = "3/7";
				mission_txt.text = "Fill the Hunger Bar";
				pm_txt.text = "Fill the Hunger Bar";
				if (this.d3)
				{
					this.fade_count = 100;
					this.onstart = true;
					this.d3 = false;
				}
				this.show_panel();
			}
			if (this.m4)
			{
				killtxt.CrossFadeAlpha(1, 1f, false);
				killtxt.text = "" + this.zombie_kills + "/40";
				killimage.SetActive(true);
				killdancepanel.SetActive(true);
				pb.barDisplay = 4f/7f;
				pb.display = "4/7";
				mission_txt.text = "Kill 40 Zombies/People";
				pm_txt.text = "Kill 40 Zombies/People";
				if (this.d4)
				{
					this.fade_count = 100;
					this.onstart = true;
					this.d4 = false;
				}
				this.show_panel();
			}
			if (this.m5)
			{
				killtxt.CrossFadeAlpha(1, 1f, false);
				killtxt.text = "" + this.dance_count + "/15";
				killimage.SetActive(false);
				danceimage.SetActive(true);
				killdancepanel.SetActive(true);
				pb.barDisplay = 5f/7f;
				pb.display = "5/7";
				mission_txt.text = "Dance with 15 Zombies";
				pm_txt.text = "Dance with 15 Zombies";
				if (this.d5)
				{
					this.fade_count = 100;
					this.onstart = true;
					this.d5 = false;
				}
				this.show_panel();
			}
			if (this.m6)
			{
				killtxt.CrossFadeAlpha(0, 1f, false);
				danceimage.SetActive(false);
				killdancepanel.SetActive(false);
				pb.barDisplay = 6f/7f;
				pb.display = "6/7";
				mission_txt.text = "Fill the Hunger Bar";
				pm_txt.text = "Fill the Hunger Bar";
				if (this.d6)
				{
					this.fade_count = 100;
					this.onstart = true;
					this.d6 = false;
				}
				this.show_panel();
			}
		}
	}

	/// <summary>
	/// While onstart is set, each call decrements fade_count and re-requests a one-second fade-in;
	/// the call that finds zero fades panel and text out and clears onstart. Update calls this once
	/// on every frame and again in the active stage's block, so 100 counts last about 50 frames
	/// inside a stage.
	/// </summary>
	public virtual void show_panel()
	{
		if (this.onstart)
		{
			if (this.fade_count != 0)
			{
				this.fade_count--;
				mission_txt.CrossFadeAlpha(1, 1f, false);
				mission_panel.CrossFadeAlpha(1, 1f, false);
			}
			else if (this.fade_count <= 0)
			{
				mission_panel.CrossFadeAlpha(0, 1f, false);
				mission_txt.CrossFadeAlpha(0, 1f, false);
				this.onstart = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
