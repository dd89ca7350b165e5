/*
 * Draws the game's on-screen HUD with Unity's immediate-mode GUI and runs a skill menu where gems
 * are spent on upgrades. Update toggles the skill menu and the quit dialog from input, and it
 * advances up to ten gem pickup popups. These popups live in a ring of parallel arrays that
 * gemGetting fills and OnGUI draws. OnGUI reads game time and the tomato meter from the NewAmufa
 * on this object, and reads gem counts, hut health, death count and skill levels from the NewAmufa
 * and Skill components on the object tagged Player, which Start must find before any drawing.
 * Skill buttons call per-skill purchase methods that check costs and the current level before
 * spending gems, and a full-screen black overlay is drawn last with its alpha set either by a
 * timed fade or by the death count.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIScript : MonoBehaviour
{
	public UnityEngine.GUISkin menuSkin;

	public UnityEngine.GUISkin subSkin;

	public UnityEngine.Texture2D redBar;

	public UnityEngine.Texture2D blueBar;

	public UnityEngine.Texture2D yellowBar;

	public UnityEngine.Texture2D blackBar;

	public UnityEngine.Texture2D tmtBarS;

	public UnityEngine.Texture2D[] gemIcon;

	public UnityEngine.Texture2D gemDouble;

	public UnityEngine.Texture2D speedIcon;

	public UnityEngine.Texture2D jumpIcon;

	public UnityEngine.Texture2D boxIcon;

	public UnityEngine.Texture2D gemAIcon;

	public UnityEngine.Texture2D psiIcon;

	public UnityEngine.Texture2D gemDIcon;

	public UnityEngine.Texture2D compSkill;

	public UnityEngine.GUIStyle font;

	/// <summary>
	/// Maps a tomato-meter value to a bar texture: 0 is blue, 1 yellow, 2 red and 3 black, filled
	/// in Start. OnGUI indexes it with getTmtMeter, so that value must stay in 0..3.
	/// </summary>
	private UnityEngine.Texture2D[] barColor;

	/// <summary>
	/// True while the skill menu is shown. Update toggles it, and it also suppresses the hover
	/// raycast tips in OnGUI.
	/// </summary>
	private bool IsOpenMenu;

	/// <summary>
	/// Horizontal scroll offset of the skill menu. The scrollbar keeps it, and getSkillMenuRect
	/// subtracts it from every column x.
	/// </summary>
	private float skillMenuBar;

	/// <summary>
	/// Copy of GUI.tooltip taken after the skill menu is drawn, matched against the skill button
	/// keys to pick a description box.
	/// </summary>
	private string skillChoose;

	/// <summary>
	/// Object tagged Player, looked up once in Start; gem counts, hut health, death count and skill
	/// levels are all read from its components.
	/// </summary>
	private UnityEngine.GameObject player;

	/// <summary>
	/// True while the quit dialog is open; each Escape press flips it.
	/// </summary>
	private bool IsCloseMenu;

	/// <summary>
	/// Selects the overlay mode at the end of OnGUI: true runs the timed fade, false ties the alpha
	/// to the death count.
	/// </summary>
	public bool flag;

	public float fadeSpeed;

	/// <summary>
	/// Black texture used both for the full-screen overlay and for shading skill rows; assigned
	/// from blackBar in Start.
	/// </summary>
	private UnityEngine.Texture2D fadeIOTexture;

	/// <summary>
	/// Current overlay alpha; its value only carries over between calls in the timed fade mode.
	/// </summary>
	private float alpha;

	private double fadeDir;

	/// <summary>
	/// Slot count of the gem popup ring; the six gemGetting arrays are all sized from it in the
	/// constructor.
	/// </summary>
	private int gemGettingNum;

	/// <summary>
	/// Next ring slot that gemGetting writes to; it wraps from gemGettingNum - 1 back to 0.
	/// </summary>
	private int gemGettingNow;

	/// <summary>
	/// Per-slot popup data held in parallel arrays: gem kind (an index into gemIcon), a frame
	/// counter where 0 means idle, whether the pickup was doubled, GUI position, and vertical
	/// velocity in pixels per frame.
	/// </summary>
	private int[] gemGettingVari;

	private int[] gemGettingTime;

	private bool[] gemGettingDouble;

	private float[] gemGettingX;

	private float[] gemGettingY;

	private float[] gemGettingMove;

	/// <summary>
	/// Sizes the arrays before Unity calls Start, which then fills barColor. A fadeSpeed value
	/// saved on the component in the scene replaces the 0.01 set here.
	/// </summary>
	public GUIScript()
	{
		this.barColor = new UnityEngine.Texture2D[4];
		this.fadeSpeed = 0.01f;
		this.gemGettingNum = 10;
		this.gemGettingVari = new int[this.gemGettingNum];
		this.gemGettingTime = new int[this.gemGettingNum];
		this.gemGettingDouble = new bool[this.gemGettingNum];
		this.gemGettingX = new float[this.gemGettingNum];
		this.gemGettingY = new float[this.gemGettingNum];
		this.gemGettingMove = new float[this.gemGettingNum];
	}

	public virtual void Start()
	{
		// Every later access to player assumes an object with this tag exists when Start runs.
		this.player = UnityEngine.GameObject.FindWithTag("Player");
		this.barColor[0] = this.blueBar;
		this.barColor[1] = this.yellowBar;
		this.barColor[2] = this.redBar;
		this.barColor[3] = this.blackBar;
		this.IsCloseMenu = false;
		this.fadeIOTexture = this.blackBar;
	}

	public virtual void Update()
	{
		// SkillMenu is an input manager button name; each press flips the menu between shown and
		// hidden.
		if (UnityEngine.Input.GetButtonDown("SkillMenu")) {
			if (this.IsOpenMenu) {
				this.IsOpenMenu = false;
			}
			else {
				this.IsOpenMenu = true;
			}
		}
		// Popups advance once per frame here rather than in OnGUI, which can run several times per
		// frame, so their speed follows the frame rate.
		for (int i = 0; i < this.gemGettingNum; i++) {
			this.gemGettingAnim(i);
		}
		if (UnityEngine.Input.GetKeyDown("escape")) {
			if (this.IsCloseMenu) {
				this.IsCloseMenu = false;
			}
			else {
				this.IsCloseMenu = true;
			}
		}
	}

	public virtual bool IsMouseUse()
	{
		return this.IsOpenMenu || this.IsCloseMenu;
	}

	public virtual void OnGUI()
	{
		UnityEngine.Color color;
		// The phase box is drawn with subSkin before switching to menuSkin for everything after.
		// Its empty GUIContent carries the tooltip key case0 that the hover checks further down
		// match.
		UnityEngine.GUI.skin = this.subSkin;
		UnityEngine.GUI.Box(new UnityEngine.Rect(3, 3, UnityEngine.Screen.width / 7, UnityEngine.Screen.height / 12), new UnityEngine.GUIContent(string.Empty, "case0"));
		UnityEngine.GUI.skin = this.menuSkin;
		// Font size scales with screen width: at 800 px wide it is 800 / 5 / 8 = 20.
		this.font.fontSize = UnityEngine.Screen.width / 5 / 8;
		this.font.alignment = UnityEngine.TextAnchor.MiddleCenter;
		// Game time comes from the NewAmufa on this object, not on the player, and is divided by
		// 1600 to show the phase number.
		UnityEngine.GUI.Label(new UnityEngine.Rect(3, 3, UnityEngine.Screen.width / 7, UnityEngine.Screen.height / 12), "フェーズ:" + ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGameTime() / 1600, this.font);
		// The meter frame is 6 px wider and taller than the clipped group inside it, leaving a 3
		// px border.
		UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 4 - 3, UnityEngine.Screen.height / 15 - 3, UnityEngine.Screen.width / 2 + 6, 26), new UnityEngine.GUIContent(string.Empty, "case1"));
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 15, UnityEngine.Screen.width / 2, 20));
		{
			// Five segments, each a quarter of the group wide, are offset left by getTmtMeterTime
			// segment widths, so the strip slides left as that value grows while the fifth segment
			// fills the right edge. On an 800 px screen a segment is 100 px, and a meter time of 1
			// places them at -100, 0, 100, 200 and 300.
			for (int i = 0; i < 5; i++) {
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 2 / 4 * (i - ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getTmtMeterTime()), 0, UnityEngine.Screen.width / 2 / 4, 20), this.barColor[((NewAmufa)this.GetComponent(typeof(NewAmufa))).getTmtMeter(i)], UnityEngine.ScaleMode.ScaleAndCrop, true, 10F);
			}
			// The tmtBarS overlay is stretched over the whole strip after the segments, so it sits
			// on top of them.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 2, 20), this.tmtBarS, UnityEngine.ScaleMode.StretchToFill, true, 10F);
		}
		UnityEngine.GUI.EndGroup();
		this.font.fontSize = 18;
		// The gem counter row is anchored 300 by 22 px at the bottom-right corner. Each of the
		// four gems takes a 70 px slot holding a 22 px icon and a 40 px count box 23 px in.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width - 300, UnityEngine.Screen.height - 30, 300, 22), new UnityEngine.GUIContent(string.Empty, "case2"));
		{
			for (int i = 0; i < 4; i++) {
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(i * 70, 0, 22, 22), this.gemIcon[i]);
				UnityEngine.GUI.Box(new UnityEngine.Rect(i * 70 + 23, 0, 40, 22), string.Empty);
				UnityEngine.GUI.Label(new UnityEngine.Rect(i * 70 + 23, 0, 40, 22), string.Empty + ((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i), this.font);
			}
		}
		UnityEngine.GUI.EndGroup();
		// Each active popup (time above 0) is drawn as a square of height/8 centred on its stored
		// point. The doubled marker is drawn over the gem icon in the same rect.
		for (int i = 0; i < this.gemGettingNum; i++) {
			if (this.gemGettingTime[i] > 0) {
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.gemGettingX[i] - UnityEngine.Screen.height / 16, this.gemGettingY[i] - UnityEngine.Screen.height / 16, UnityEngine.Screen.height / 8, UnityEngine.Screen.height / 8), this.gemIcon[this.gemGettingVari[i]]);
				if (this.gemGettingDouble[i]) {
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.gemGettingX[i] - UnityEngine.Screen.height / 16, this.gemGettingY[i] - UnityEngine.Screen.height / 16, UnityEngine.Screen.height / 8, UnityEngine.Screen.height / 8), this.gemDouble);
				}
			}
		}
		// The hut bar only shows while the hut has health left.
		if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getHutHP() > 0) {
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 40, UnityEngine.Screen.height / 9, UnityEngine.Screen.width / 10, 10), new UnityEngine.GUIContent(string.Empty, "case3"));
			// HP is cast to float before dividing so the ratio is not integer division. With 30 of
			// 60 HP on an 800 px screen, the fill is 0.5 * (80 - 4) = 38 px, inset 2 px inside the
			// 10 px tall box.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 40 + 2, UnityEngine.Screen.height / 9 + 2, (float)((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getHutHP() / ((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getHutMaxHP() * (UnityEngine.Screen.width / 10 - 4), 6), this.redBar);
		}
		// These tooltip checks come after all the HUD controls, so their boxes draw on top of them
		// at the cursor.
		if (UnityEngine.GUI.tooltip == "case0") {
			UnityEngine.GUI.Box(this.MouseTipsRect(130, 25), "経過した時間の目安");
		}
		if (UnityEngine.GUI.tooltip == "case1") {
			UnityEngine.GUI.Box(this.MouseTipsRect(130, 25), "降トマト量メーター");
		}
		if (UnityEngine.GUI.tooltip == "case2") {
			UnityEngine.GUI.Box(this.MouseTipsRect(130, 25), "持ってる宝石の数");
		}
		if (UnityEngine.GUI.tooltip == "case3") {
			UnityEngine.GUI.Box(this.MouseTipsRect(130, 25), "小屋の耐久ゲージ");
		}
		// Hover help for world objects: a ray from the main camera through the cursor, up to 1000
		// units, picks a tip by the hit object's tag. It needs a camera tagged MainCamera, and it
		// is skipped while the skill menu is open.
		UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
		UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray, out hit, 1000F) && !this.IsOpenMenu) {
			if (hit.transform.gameObject.tag == "Player") {
				UnityEngine.GUI.Box(this.MouseTipsRect(260, 120), "プレイヤー操作\nW/Sキー：　　 前進/後退\nA/Dキー：　　 回転\nKキー or 左クリック：  正面を向く\nCキー：　　視点切り替え\nMキー or 右クリック： スキルメニュー\nスキルごとの操作はスキルメニューにて");
			}
			if (hit.transform.gameObject.tag == "Gem") {
				UnityEngine.GUI.Box(this.MouseTipsRect(100, 25), "これを集めよう");
			}
			if (hit.transform.gameObject.tag == "Hut") {
				UnityEngine.GUI.Box(this.MouseTipsRect(100, 25), "安全な小屋");
			}
			if (hit.transform.gameObject.tag == "Tomato") {
				UnityEngine.GUI.Box(this.MouseTipsRect(100, 25), "当たると即死");
			}
		}
		// The menu frame covers the middle four sixths of the screen and is 3 px larger on each
		// side than the group holding the columns.
		if (this.IsOpenMenu) {
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 6 - 3, UnityEngine.Screen.height / 6 - 3, UnityEngine.Screen.width / 6 * 4 + 6, UnityEngine.Screen.height / 6 * 4 + 6), string.Empty);
			// A thumb size of width/6 between 0 and width*7/6 gives scroll offsets from 0 to
			// Screen.width; on a 1200 px screen that is 0..1200.
			this.skillMenuBar = UnityEngine.GUI.HorizontalScrollbar(new UnityEngine.Rect(UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 6 * 5 - 30, UnityEngine.Screen.width / 5 * 3, 15), this.skillMenuBar, UnityEngine.Screen.width / 6, 0, UnityEngine.Screen.width / 6 * 7);
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width / 6, UnityEngine.Screen.height / 6, UnityEngine.Screen.width / 6 * 4, UnityEngine.Screen.height / 6 * 4));
			{
				// Layout uses the group's own size, with columns starting at width/10 times 1, 5,
				// 9, 13, 17 and 21, and rows at height/20 times 3, 8 and 13. On a 1200 px screen
				// the group is 800 wide, so the sixth column starts at 1680 and reaches 480 at
				// full scroll.
				int width = UnityEngine.Screen.width / 6 * 4;
				int height = UnityEngine.Screen.height / 6 * 4;
				this.font.fontSize = UnityEngine.Screen.width / 40;
				UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, width, height / 6), "スキルメニュー\u3000宝石を消費し、スキルを習得", this.font);
				// Each button's GUIContent is empty except for a tooltip key. The label drawn over
				// it carries the level and four numbers as fixed text, separate from the costs the
				// purchase methods read from Skill.
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 1, height / 20 * 3, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill1"))) {
					this.speedSkill(1);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 1, height / 20 * 3, width / 10 * 3, height / 5), "　　　　Lv1\n　　　　 4/ 2/ 0/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 1, height / 20 * 8, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill1"))) {
					this.speedSkill(2);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 1, height / 20 * 8, width / 10 * 3, height / 5), "　　　　Lv2\n　　　　20/ 8/ 3/ 1", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 1, height / 20 * 13, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill1"))) {
					this.speedSkill(3);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 1, height / 20 * 13, width / 10 * 3, height / 5), "　　　　Lv3\n　　　　30/15/13/ 5", this.font);
				// Skill icons are inset 3 px inside each button, as squares of height/5 - 6.
				for (int i = 0; i < 3; i++) {
					UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 1 + 3, height / 20 * (3 + i * 5) + 3, height / 5 * 1 - 6, height / 5 - 6), this.speedIcon);
				}
				// Shading pass at 60% alpha for speed level L. Row i (level i+1) is darkened when
				// i > L, and also when i == L and SkillLvUp(0, i+1) returns false; rows below L
				// get the completion mark one tenth further right. At L = 1, row 0 is marked, row
				// 1 shades on SkillLvUp's result, and row 2 is darkened. Shading does not block
				// clicks, because speedSkill rechecks everything.
				for (int i = 2; i >= 0; i--) {
					color = UnityEngine.GUI.color;
					color.a = 0.6F;
					UnityEngine.GUI.color = color;
					if (i > ((Skill)this.player.GetComponent(typeof(Skill))).getSkillSpeedLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 1, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i == ((Skill)this.player.GetComponent(typeof(Skill))).getSkillSpeedLv() && !((Skill)this.player.GetComponent(typeof(Skill))).SkillLvUp(0, i + 1)) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 1, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillSpeedLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 2, height / 20 * (3 + i * 5), height / 5, height / 5), this.compSkill);
					}
				}
				// Alpha is reset to 1 so the next column's buttons and labels draw opaque.
				color = UnityEngine.GUI.color;
				color.a = 1;
				UnityEngine.GUI.color = color;
				// The jump column uses the same layout and shading as speed, with skill index 1.
				// Its first row has its own tooltip key, and the other two rows share one.
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 5, height / 20 * 3, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill2-1"))) {
					this.jumpSkill(1);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 5, height / 20 * 3, width / 10 * 3, height / 5), "　　　　Lv1\n　　　　 5/ 3/ 0/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 5, height / 20 * 8, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill2-2"))) {
					this.jumpSkill(2);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 5, height / 20 * 8, width / 10 * 3, height / 5), "　　　　Lv2\n　　　　15/ 7/ 3/ 1", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 5, height / 20 * 13, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill2-2"))) {
					this.jumpSkill(3);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 5, height / 20 * 13, width / 10 * 3, height / 5), "　　　　Lv3\n　　　　40/15/10/ 5", this.font);
				for (int i = 0; i < 3; i++) {
					UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 5 + 3, height / 20 * (3 + i * 5) + 3, height / 5 * 1 - 6, height / 5 - 6), this.jumpIcon);
				}
				for (int i = 2; i >= 0; i--) {
					color = UnityEngine.GUI.color;
					color.a = 0.6F;
					UnityEngine.GUI.color = color;
					if (i > ((Skill)this.player.GetComponent(typeof(Skill))).getSkillJumpLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 5, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i == ((Skill)this.player.GetComponent(typeof(Skill))).getSkillJumpLv() && !((Skill)this.player.GetComponent(typeof(Skill))).SkillLvUp(1, i + 1)) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 5, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillJumpLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 6, height / 20 * (3 + i * 5), height / 5, height / 5), this.compSkill);
					}
				}
				color = UnityEngine.GUI.color;
				color.a = 1;
				UnityEngine.GUI.color = color;
				// The box column uses skill index 2, and each of its three rows has its own
				// tooltip key.
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 9, height / 20 * 3, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill3-1"))) {
					this.boxSkill(1);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 9, height / 20 * 3, width / 10 * 3, height / 5), "　　　　Lv1\n　　　　 5/ 2/ 0/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 9, height / 20 * 8, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill3-2"))) {
					this.boxSkill(2);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 9, height / 20 * 8, width / 10 * 3, height / 5), "　　　　Lv2\n　　　　16/ 5/ 3/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 9, height / 20 * 13, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill3-3"))) {
					this.boxSkill(3);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 9, height / 20 * 13, width / 10 * 3, height / 5), "　　　　Lv3\n　　　　20/15/10/ 1", this.font);
				for (int i = 0; i < 3; i++) {
					UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 9 + 3, height / 20 * (3 + i * 5) + 3, height / 5 * 1 - 6, height / 5 - 6), this.boxIcon);
				}
				for (int i = 2; i >= 0; i--) {
					color = UnityEngine.GUI.color;
					color.a = 0.6F;
					UnityEngine.GUI.color = color;
					if (i > ((Skill)this.player.GetComponent(typeof(Skill))).getSkillBoxLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 9, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i == ((Skill)this.player.GetComponent(typeof(Skill))).getSkillBoxLv() && !((Skill)this.player.GetComponent(typeof(Skill))).SkillLvUp(2, i + 1)) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 9, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillBoxLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 10, height / 20 * (3 + i * 5), height / 5, height / 5), this.compSkill);
					}
				}
				color = UnityEngine.GUI.color;
				color.a = 1;
				UnityEngine.GUI.color = color;
				// The gemA column uses skill index 3, with one tooltip key on all three rows.
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 13, height / 20 * 3, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill4"))) {
					this.gemASkill(1);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 13, height / 20 * 3, width / 10 * 3, height / 5), "　　　　Lv1\n　　　　 7/ 4/ 1/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 13, height / 20 * 8, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill4"))) {
					this.gemASkill(2);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 13, height / 20 * 8, width / 10 * 3, height / 5), "　　　　Lv2\n　　　　15/ 5/ 3/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 13, height / 20 * 13, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill4"))) {
					this.gemASkill(3);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 13, height / 20 * 13, width / 10 * 3, height / 5), "　　　　Lv3\n　　　　15/10/ 8/ 1", this.font);
				for (int i = 0; i < 3; i++) {
					UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 13 + 3, height / 20 * (3 + i * 5) + 3, height / 5 * 1 - 6, height / 5 - 6), this.gemAIcon);
				}
				for (int i = 2; i >= 0; i--) {
					color = UnityEngine.GUI.color;
					color.a = 0.6F;
					UnityEngine.GUI.color = color;
					if (i > ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemALv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 13, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i == ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemALv() && !((Skill)this.player.GetComponent(typeof(Skill))).SkillLvUp(3, i + 1)) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 13, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemALv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 14, height / 20 * (3 + i * 5), height / 5, height / 5), this.compSkill);
					}
				}
				color = UnityEngine.GUI.color;
				color.a = 1;
				UnityEngine.GUI.color = color;
				// The psi column uses skill index 4.
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 17, height / 20 * 3, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill5-1"))) {
					this.psiSkill(1);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 17, height / 20 * 3, width / 10 * 3, height / 5), "　　　　Lv1\n　　　　 8/ 3/ 1/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 17, height / 20 * 8, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill5-2"))) {
					this.psiSkill(2);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 17, height / 20 * 8, width / 10 * 3, height / 5), "　　　　Lv2\n　　　　10/ 5/ 2/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 17, height / 20 * 13, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill5-2"))) {
					this.psiSkill(3);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 17, height / 20 * 13, width / 10 * 3, height / 5), "　　　　Lv3\n　　　　15/10/ 3/ 1", this.font);
				for (int i = 0; i < 3; i++) {
					UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 17 + 3, height / 20 * (3 + i * 5) + 3, height / 5 * 1 - 6, height / 5 - 6), this.psiIcon);
				}
				for (int i = 2; i >= 0; i--) {
					color = UnityEngine.GUI.color;
					color.a = 0.6F;
					UnityEngine.GUI.color = color;
					if (i > ((Skill)this.player.GetComponent(typeof(Skill))).getSkillPsiLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 17, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i == ((Skill)this.player.GetComponent(typeof(Skill))).getSkillPsiLv() && !((Skill)this.player.GetComponent(typeof(Skill))).SkillLvUp(4, i + 1)) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 17, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillPsiLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 18, height / 20 * (3 + i * 5), height / 5, height / 5), this.compSkill);
					}
				}
				color = UnityEngine.GUI.color;
				color.a = 1;
				UnityEngine.GUI.color = color;
				// The gemD column uses skill index 5; its level also sets the double chance rolled
				// in gemGetting.
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 21, height / 20 * 3, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill6-1"))) {
					this.gemDSkill(1);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 21, height / 20 * 3, width / 10 * 3, height / 5), "　　　　Lv1\n　　　　 1/ 1/ 1/ 0", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 21, height / 20 * 8, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill6-2"))) {
					this.gemDSkill(2);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 21, height / 20 * 8, width / 10 * 3, height / 5), "　　　　Lv2\n　　　　 1/ 1/ 1/ 1", this.font);
				if (UnityEngine.GUI.Button(this.getSkillMenuRect(width / 10 * 21, height / 20 * 13, width / 20 * 7, height / 5), new UnityEngine.GUIContent(string.Empty, "skill6-2"))) {
					this.gemDSkill(3);
				}
				UnityEngine.GUI.Label(this.getSkillMenuRect(width / 10 * 21, height / 20 * 13, width / 10 * 3, height / 5), "　　　　Lv3\n　　　　 5/ 4/ 3/ 2", this.font);
				for (int i = 0; i < 3; i++) {
					UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 21 + 3, height / 20 * (3 + i * 5) + 3, height / 5 * 1 - 6, height / 5 - 6), this.gemDIcon);
				}
				for (int i = 2; i >= 0; i--) {
					color = UnityEngine.GUI.color;
					color.a = 0.6F;
					UnityEngine.GUI.color = color;
					if (i > ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemDLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 21, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i == ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemDLv() && !((Skill)this.player.GetComponent(typeof(Skill))).SkillLvUp(5, i + 1)) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 21, height / 20 * (3 + i * 5), width / 20 * 7, height / 5), this.fadeIOTexture);
					}
					if (i < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemDLv()) {
						UnityEngine.GUI.DrawTexture(this.getSkillMenuRect(width / 10 * 22, height / 20 * (3 + i * 5), height / 5, height / 5), this.compSkill);
					}
				}
				color = UnityEngine.GUI.color;
				color.a = 1;
				UnityEngine.GUI.color = color;
			}
			UnityEngine.GUI.EndGroup();
		}
		// Read after the menu so the skill button keys are available. When another control is
		// hovered it holds that key instead, which matches none of the checks below.
		this.skillChoose = UnityEngine.GUI.tooltip;
		if (this.skillChoose == "skill1") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 25), "移動スピードが上がります。");
		}
		if (this.skillChoose == "skill2-1") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 40), "スペースキーでジャンプが\nできるようになります。");
		}
		if (this.skillChoose == "skill2-2") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 25), "ジャンプの高さが上がります。");
		}
		if (this.skillChoose == "skill3-1") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 40), "Fキーで木箱を2個まで同時に\n作り出せるようになります。");
		}
		if (this.skillChoose == "skill3-2") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 40), "同時に5個まで木箱を作り出\nせるようになります。");
		}
		if (this.skillChoose == "skill3-3") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 40), "同時に10個まで木箱を作り出\nせるようになります。");
		}
		if (this.skillChoose == "skill4") {
			UnityEngine.GUI.Box(this.MouseTipsRect(180, 25), "宝石出現率が上がります。");
		}
		if (this.skillChoose == "skill5-1") {
			UnityEngine.GUI.Box(this.MouseTipsRect(255, 60), "念動力が使えるようになります。\nEキー：　木箱を持つ/離す\nShiftキー：持っている木箱を上昇させる");
		}
		if (this.skillChoose == "skill5-2") {
			UnityEngine.GUI.Box(this.MouseTipsRect(175, 40), "念動力で木箱を動かせる\n範囲が広がります。");
		}
		if (this.skillChoose == "skill6-1") {
			UnityEngine.GUI.Box(this.MouseTipsRect(200, 40), "一定の確率で宝石を2個一気に\nゲットできるようになります。");
		}
		if (this.skillChoose == "skill6-2") {
			UnityEngine.GUI.Box(this.MouseTipsRect(170, 25), "×2出現率が上がります。");
		}
		if (this.IsCloseMenu) {
			// Quit dialog: a quarter of the screen, centred, with its button centred inside.
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 2 - UnityEngine.Screen.height / 8, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 4));
			{
				UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 4), string.Empty);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 8 - UnityEngine.Screen.width / 20, UnityEngine.Screen.height / 8 - UnityEngine.Screen.height / 20, UnityEngine.Screen.width / 10, UnityEngine.Screen.height / 10), "終了する")) {
					// Application.Quit has no effect in the editor, so there the log line is the
					// only visible result.
					UnityEngine.Application.Quit();
					UnityEngine.Debug.Log("ゲーム終了");
				}
			}
			UnityEngine.GUI.EndGroup();
		}
		// While the public flag is true, alpha falls by fadeSpeed*0.01 per OnGUI call (default
		// 0.0001), fading the black overlay out.
		if (this.flag) {
			// The fade starts from whatever alpha the death-count mode last set, since alpha is
			// only recomputed from dieCount while flag is false.
			this.alpha -= this.fadeSpeed * 0.01F;
			this.alpha = UnityEngine.Mathf.Clamp01(this.alpha);
			color = UnityEngine.GUI.color;
			color.a = this.alpha;
			UnityEngine.GUI.color = color;
		}
		if (!this.flag) {
			// Alpha is (dieCount - 50) / 150, clamped, so 50 or fewer deaths gives 0, 125 gives
			// 0.5 and 200 or more gives full black.
			this.alpha = (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getDieCount() - 50) / 150F;
			this.alpha = UnityEngine.Mathf.Clamp01(this.alpha);
			color = UnityEngine.GUI.color;
			color.a = this.alpha;
			UnityEngine.GUI.color = color;
		}
		// Drawn last so it covers everything, using the GUI.color alpha set by the branch above.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.fadeIOTexture);
	}

	/// <summary>
	/// Starts a pickup popup in the next ring slot and returns how many gems the pickup counts for.
	/// pos is treated as a bottom-left-origin screen point, and flipping y gives GUI coordinates.
	/// With ten popups live, the eleventh overwrites the oldest.
	/// </summary>
	public virtual int gemGetting(int n, UnityEngine.Vector3 pos)
	{
		this.gemGettingVari[this.gemGettingNow] = n;
		this.gemGettingTime[this.gemGettingNow] = 1;
		this.gemGettingX[this.gemGettingNow] = pos.x;
		this.gemGettingY[this.gemGettingNow] = UnityEngine.Screen.height - pos.y;
		// A negative velocity moves the popup upward, since GUI y grows downward.
		this.gemGettingMove[this.gemGettingNow] = -5;
		// Random.Range with ints excludes the upper bound, so roll is 0..99 and the double chance
		// is 15% per gemD level: 0% at level 0 and 45% at level 3.
		int roll = UnityEngine.Random.Range(0, 100);
		if (roll < ((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemDLv() * 15) {
			this.gemGettingDouble[this.gemGettingNow] = true;
		}
		else {
			this.gemGettingDouble[this.gemGettingNow] = false;
		}
		int count = 1;
		if (this.gemGettingDouble[this.gemGettingNow]) {
			count = 2;
		}
		if (this.gemGettingNow == this.gemGettingNum - 1) {
			this.gemGettingNow = 0;
		}
		else {
			this.gemGettingNow++;
		}
		return count;
	}

	/// <summary>
	/// Called from Update for every slot, and idle slots (time 0) are left alone. Velocity starts
	/// at -5 and gains 0.15 each frame, so the icon rises about 86 px over roughly 33 frames, then
	/// falls, ending about 66 px above its start.
	/// </summary>
	public virtual void gemGettingAnim(int i)
	{
		if (this.gemGettingTime[i] > 0) {
			this.gemGettingTime[i] = this.gemGettingTime[i] + 1;
			this.gemGettingY[i] = this.gemGettingY[i] + this.gemGettingMove[i];
			this.gemGettingMove[i] = this.gemGettingMove[i] + 0.15F;
			// The time counter runs from 1 to 51, so each popup lasts 50 frames before its slot
			// goes idle.
			if (this.gemGettingTime[i] > 50) {
				this.gemGettingTime[i] = 0;
			}
		}
	}

	/// <summary>
	/// Input.mousePosition has a bottom-left origin, so subtracting its y from Screen.height gives
	/// GUI's top-left origin; the box starts 8 px right of the cursor.
	/// </summary>
	public virtual UnityEngine.Rect MouseTipsRect(int width, int height)
	{
		return new UnityEngine.Rect(UnityEngine.Input.mousePosition.x + 8, UnityEngine.Screen.height - UnityEngine.Input.mousePosition.y, width, height);
	}

	/// <summary>
	/// Every control in the skill menu goes through this, so buttons, labels, icons and shading all
	/// scroll together by skillMenuBar.
	/// </summary>
	public virtual UnityEngine.Rect getSkillMenuRect(int x, int y, int width, int height)
	{
		return new UnityEngine.Rect(x - this.skillMenuBar, y, width, height);
	}

	/// <summary>
	/// Buys level n of the speed skill. All four gem counts must reach getNeedSpeedUp(i, n) and the
	/// current level must equal n - 1; only then are all four costs deducted before
	/// skillSpeedUp(n). The local flag here hides the public fade field of the same name.
	/// </summary>
	public virtual void speedSkill(int n)
	{
		bool flag = true;
		for (int i = 0; i < 4; i++) {
			if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i) < ((Skill)this.player.GetComponent(typeof(Skill))).getNeedSpeedUp(i, n)) {
				flag = false;
			}
		}
		// Requiring level n - 1 means only the next level can be bought, so clicks on a finished
		// or skipped row change nothing.
		if (((Skill)this.player.GetComponent(typeof(Skill))).getSkillSpeedLv() != n - 1) {
			flag = false;
		}
		if (flag) {
			for (int i = 0; i < 4; i++) {
				((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceGemHoldNum(i, ((Skill)this.player.GetComponent(typeof(Skill))).getNeedSpeedUp(i, n));
			}
			((Skill)this.player.GetComponent(typeof(Skill))).skillSpeedUp(n);
		}
	}

	/// <summary>
	/// Uses the same check-then-spend steps as speedSkill, with the jump costs, level and upgrade
	/// call.
	/// </summary>
	public virtual void jumpSkill(int n)
	{
		bool flag = true;
		for (int i = 0; i < 4; i++) {
			if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i) < ((Skill)this.player.GetComponent(typeof(Skill))).getNeedJumpUp(i, n)) {
				flag = false;
			}
		}
		if (((Skill)this.player.GetComponent(typeof(Skill))).getSkillJumpLv() != n - 1) {
			flag = false;
		}
		if (flag) {
			for (int i = 0; i < 4; i++) {
				((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceGemHoldNum(i, ((Skill)this.player.GetComponent(typeof(Skill))).getNeedJumpUp(i, n));
			}
			((Skill)this.player.GetComponent(typeof(Skill))).skillJumpUp(n);
		}
	}

	/// <summary>
	/// Uses the same check-then-spend steps as speedSkill, with the box costs, level and upgrade
	/// call.
	/// </summary>
	public virtual void boxSkill(int n)
	{
		bool flag = true;
		for (int i = 0; i < 4; i++) {
			if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i) < ((Skill)this.player.GetComponent(typeof(Skill))).getNeedBoxUp(i, n)) {
				flag = false;
			}
		}
		if (((Skill)this.player.GetComponent(typeof(Skill))).getSkillBoxLv() != n - 1) {
			flag = false;
		}
		if (flag) {
			for (int i = 0; i < 4; i++) {
				((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceGemHoldNum(i, ((Skill)this.player.GetComponent(typeof(Skill))).getNeedBoxUp(i, n));
			}
			((Skill)this.player.GetComponent(typeof(Skill))).skillBoxUp(n);
		}
	}

	/// <summary>
	/// Uses the same check-then-spend steps as speedSkill, with the gemA costs, level and upgrade
	/// call.
	/// </summary>
	public virtual void gemASkill(int n)
	{
		bool flag = true;
		for (int i = 0; i < 4; i++) {
			if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i) < ((Skill)this.player.GetComponent(typeof(Skill))).getNeedGemAUp(i, n)) {
				flag = false;
			}
		}
		if (((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemALv() != n - 1) {
			flag = false;
		}
		if (flag) {
			for (int i = 0; i < 4; i++) {
				((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceGemHoldNum(i, ((Skill)this.player.GetComponent(typeof(Skill))).getNeedGemAUp(i, n));
			}
			((Skill)this.player.GetComponent(typeof(Skill))).skillGemAUp(n);
		}
	}

	/// <summary>
	/// Uses the same check-then-spend steps as speedSkill, with the psi costs, level and upgrade
	/// call.
	/// </summary>
	public virtual void psiSkill(int n)
	{
		bool flag = true;
		for (int i = 0; i < 4; i++) {
			if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i) < ((Skill)this.player.GetComponent(typeof(Skill))).getNeedPsiUp(i, n)) {
				flag = false;
			}
		}
		if (((Skill)this.player.GetComponent(typeof(Skill))).getSkillPsiLv() != n - 1) {
			flag = false;
		}
		if (flag) {
			for (int i = 0; i < 4; i++) {
				((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceGemHoldNum(i, ((Skill)this.player.GetComponent(typeof(Skill))).getNeedPsiUp(i, n));
			}
			((Skill)this.player.GetComponent(typeof(Skill))).skillPsiUp(n);
		}
	}

	/// <summary>
	/// Uses the same check-then-spend steps as speedSkill, with the gemD costs and level; a higher
	/// level raises the double chance in gemGetting.
	/// </summary>
	public virtual void gemDSkill(int n)
	{
		bool flag = true;
		for (int i = 0; i < 4; i++) {
			if (((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).getGemHoldNum(i) < ((Skill)this.player.GetComponent(typeof(Skill))).getNeedGemDUp(i, n)) {
				flag = false;
			}
		}
		if (((Skill)this.player.GetComponent(typeof(Skill))).getSkillGemDLv() != n - 1) {
			flag = false;
		}
		if (flag) {
			for (int i = 0; i < 4; i++) {
				((NewAmufa)this.player.GetComponent(typeof(NewAmufa))).reduceGemHoldNum(i, ((Skill)this.player.GetComponent(typeof(Skill))).getNeedGemDUp(i, n));
			}
			((Skill)this.player.GetComponent(typeof(Skill))).skillGemDUp(n);
		}
	}

	/// <summary>
	/// Has an empty body, so calling it does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
