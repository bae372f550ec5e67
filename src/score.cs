/*
 * Draws a results panel by putting textures on fixed quad renderers: a throw-count mark, the
 * current score, the stored best score for the scene, and a score multiplier. On Start it raises
 * the "replay" and "back" objects by 10 local units, then fills each display in turn. The counters
 * come from the static Shooter class and the best score comes from PlayerPrefs under "BestScore"
 * plus sceneNo. Each score is split into decimal digits with integer division, and each digit
 * value is used directly as an index into Numbers_texture. sceneNo picks one of four
 * near-identical layouts that differ mainly in hard-coded positions and in whether they reset
 * scale. The digit fields a to d and ans are scratch space shared by every layout method.
 */
using UnityEngine;

/// <summary>
/// Every method is virtual, so a subclass can override one layout while Start keeps the same call
/// order.
/// </summary>
[System.Serializable]
public class score : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every score instance and stays set across scene loads
	/// within a run. The display methods only read it; nothing in this class writes it.
	/// </summary>
	[System.NonSerialized]
	public static int scores;
	/// <summary>
	/// Set per scene in the Inspector, defaulting to 1. It picks the layout and also forms the
	/// PlayerPrefs key suffix, so scene 3 reads BestScore3.
	/// </summary>
	public int sceneNo = 1;
	
	[System.NonSerialized]
	public static int total_can_falldown;
	
	/// <summary>
	/// Indexed directly by Shooter.total_throw_ball, so it needs one more entry than the highest
	/// throw count that can occur; a count of 0 uses element 0.
	/// </summary>
	public Texture2D[] Cross_good_texture;  
	public Renderer Cross_good_render;//贵重物品游戏里的叉叉

	/// <summary>
	/// Digit textures indexed by digit value, so element 0 is drawn for a 0 digit and at least 10
	/// entries are needed. The score display and the best score display share this one array.
	/// </summary>
	public Texture2D[] Numbers_texture;//分数numbers 
	/// <summary>
	/// Element 0 shows the ones digit at the rightmost x, and each higher index shows the next
	/// higher digit further left. At least four entries are needed because every branch touches
	/// indices 1 to 3, even for a one-digit score.
	/// </summary>
	public Renderer[] Numbers_renderer;//分数numbers对应的物体

	/// <summary>
	/// Uses the same digit order as Numbers_renderer but sits on a higher row (y 67, or 62.1 for
	/// scene 4), and it also needs four entries.
	/// </summary>
	public Renderer[] bestscore_renderer;//best score

	/// <summary>
	/// Element n-1 holds the texture for a multiplier of n, because Start subtracts one before
	/// indexing.
	/// </summary>
	public Texture2D[] ScoreMultiplier_texture;//scoreMultiples
	public Renderer ScoreMultiplier_renderer;//scoreMultiples对应的物体
 
	/// <summary>
	/// Loaded from PlayerPrefs at the start of each best_scoreshow_level method and read only by
	/// that same call.
	/// </summary>
	private int best_score;                                                                                                    
	/// <summary>
	/// ans is the working remainder while digits are peeled off. a, b, c and d end up holding the
	/// ones, tens, hundreds and thousands digits. Every display method reuses these fields, so a
	/// value left over from one call means nothing to the next.
	/// </summary>
	private int ans;
	private int a;                                                                                                       
	private int b;                                                                                                       
	private int c;                                                                                                       
	private int d; 
	
	/// <summary>
	/// Unity calls this once before the first frame. The throw mark, score and best score calls
	/// each write their own renderers, and the multiplier is set last from Shooter.scoreMultiples.
	/// </summary>
	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has the given name, so objects named
		// replay and back must exist and be active, or these lines throw. Each line rebuilds the
		// local position with y raised by 10 and x and z unchanged.
		GameObject.Find("replay").transform.localPosition = new Vector3(GameObject.Find("replay").transform.localPosition.x, GameObject.Find("replay").transform.localPosition.y+10, GameObject.Find("replay").transform.localPosition.z);
		GameObject.Find("back").transform.localPosition = new Vector3(GameObject.Find("back").transform.localPosition.x, GameObject.Find("back").transform.localPosition.y+10, GameObject.Find("back").transform.localPosition.z);
		
		throw_stone();
		showscore();
		best_scoreshow();
		
		// A multiplier of 1 selects element 0. A value of 0, or one larger than the array length,
		// throws IndexOutOfRangeException.
		ScoreMultiplier_renderer.material.mainTexture = ScoreMultiplier_texture[Shooter.scoreMultiples-1];
		// Moves the multiplier quad 50 local units along x from wherever the scene placed it. The
		// offset is relative to that placement, not an absolute position.
		ScoreMultiplier_renderer.transform.localPosition = new Vector3(ScoreMultiplier_renderer.transform.localPosition.x + 50, ScoreMultiplier_renderer.transform.localPosition.y, ScoreMultiplier_renderer.transform.localPosition.z);
	}
	
	//贵重物品游戏中的扔的次数 
	public virtual void throw_stone()
	{
		// Shows one texture picked by the throw count; for example, a count of 2 shows element 2.
		// No clamping is done, so the count must stay inside the array.
		Cross_good_render.material.mainTexture = Cross_good_texture[Shooter.total_throw_ball];
	}
	
	//显示分数 
	public virtual void showscore()
	{
		// Runs the level 2 layout first for every sceneNo. For scenes 1, 3 and 4, the chosen
		// layout then overwrites its textures and positions; for scene 2 the same layout simply
		// runs twice. Any scale set in this pass stays in place for scenes 3 and 4, whose layouts
		// set no scale.
		showscore_level2();
		// Only values 1 to 4 select a layout; for any other sceneNo, the level 2 pass above is all
		// that gets drawn.
		if(sceneNo == 1)
			showscore_level1();
		else if(sceneNo  == 2)
			showscore_level2(); 
		else if(sceneNo ==3)
			showscore_level3(); 
		else if(sceneNo ==4)
			showscore_level4(); 
	}
	
	//显示best score 
	public virtual void best_scoreshow()
	{
		// Same dispatch as showscore but with no preliminary layout, so a sceneNo outside 1 to 4
		// leaves the best score renderers untouched.
		if(sceneNo == 1)
			best_scoreshow_level1();
		else if(sceneNo  == 2)
			best_scoreshow_level2(); 
		else if(sceneNo ==3)
			best_scoreshow_level3(); 
		else if(sceneNo ==4)
			best_scoreshow_level4(); 
	}

	/// <summary>
	/// Lays out the current score as up to four digit quads on the row at y 54, choosing the branch
	/// by digit count. The highest digit sits furthest left and unused quads are hidden. Scores
	/// above 9999 match no branch and leave the display as it was.
	/// </summary>
	public virtual void showscore_level1()//一级积分显示 
	{
		// Covers 0 to 9 with one quad. A negative score also enters this branch and indexes
		// Numbers_texture with that negative value.
		if (scores<=9)
		{
			Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);           
			// Only quads 1 to 3 are ever switched off; quad 0 always carries the ones digit.
			Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (scores>=10 && scores<=99)
		{
			// Example: 47 gives ans = 4 and a = 47 - 40 = 7, with b = 4, so quad 0 shows 7 and
			// quad 1 shows 4.
			ans = scores/10;
			a = scores-ans*10;
			b=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			// Each higher digit sits about 3.3 to 3.5 units further left: 56.86 for ones, 53.52
			// for tens, 50.05 for hundreds and 46.76 for thousands.
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百位
		else if (scores>=100 && scores<=999)
		{
			// Peels digits from the top down: 352 gives c = 3, ans = 52, then b = 5, ans = 2, then
			// a = 2.
			ans = scores;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
			Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千位
		else if (scores>=1000 && scores<=9999)
		{
			// Same peeling with one more step: 3472 gives d = 3, ans = 472, c = 4, ans = 72, b =
			// 7, a = 2. Quad 3 at x 46.76 then shows the 3.
			ans = scores;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
			Numbers_renderer[3].transform.localPosition = new Vector3(46.75629f, 54, 50.32404f);
			Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Uses the same digit logic, positions and scale as showscore_level1. Because showscore calls
	/// it first for every sceneNo, it sets the starting state that the other layouts overwrite.
	/// </summary>
	public virtual void showscore_level2()
	{
		//个位
		if (scores<=9)
		{
			Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);           
			Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (scores>=10 && scores<=99)
		{
			ans = scores/10;
			a = scores-ans*10;
			b=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (scores>=100 && scores<=999)
		{
			ans = scores;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
			Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (scores>=1000 && scores<=9999)
		{
			ans = scores;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
			Numbers_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
			Numbers_renderer[3].transform.localPosition = new Vector3(46.75629f, 54, 50.32404f);
			Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Uses the same positions as levels 1 and 2 but sets no localScale. The quads keep the scale
	/// from the scene or from the level 2 pass that showscore runs first.
	/// </summary>
	public virtual void showscore_level3()
	{
		//个位
		if (scores<=9)
		{
			Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (scores>=10 && scores<=99)
		{
			// Example: 20 gives ans = 2 and a = 0, so quad 0 shows the 0 texture and quad 1 shows
			// 2.
			ans = scores/10;
			a = scores-ans*10;
			b=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);

			Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (scores>=100 && scores<=999)
		{
			ans = scores;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);

			Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (scores>=1000 && scores<=9999)
		{
			ans = scores;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
			Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
			Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
			Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
			Numbers_renderer[3].transform.localPosition = new Vector3(46.75629f, 54, 50.32404f);
			Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Scene 4 layout: a lower row at y 50 with wider spacing. Ones sit at x 60.93, tens at 55.05,
	/// hundreds at 48.23 and thousands at 42.35. Like level 3, it leaves scale untouched.
	/// </summary>
	public virtual void showscore_level4()
	{
		//个位
		if (scores<=9)
		{
			Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
			Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
			Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (scores>=10 && scores<=99)
		{
			// Example: 36 gives a = 6 at x 60.93 and b = 3 at x 55.05.
			ans = scores/10;
			a = scores-ans*10;
			b=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
			Numbers_renderer[1].transform.localPosition = new Vector3(55.04732f, 50, 50.32405f);

			Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (scores>=100 && scores<=999)
		{
			// Example: 805 gives c = 8, ans = 5, b = 0, a = 5, so the middle quad shows the 0
			// texture rather than being hidden.
			ans = scores;
			c=ans/100;
			ans -=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
			Numbers_renderer[1].transform.localPosition = new Vector3(55.04732f, 50, 50.32405f);
			Numbers_renderer[2].transform.localPosition = new Vector3(48.22686f, 50, 50.32405f);

			Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
			Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (scores>=1000 && scores<=9999)
		{
			// Example: 2048 gives d = 2, ans = 48, c = 0, b = 4, a = 8, which fills all four quads
			// from x 42.35 on the left to 60.93 on the right.
			ans = scores;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
			Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
			Numbers_renderer[2].material.mainTexture = Numbers_texture[c];
			Numbers_renderer[3].material.mainTexture = Numbers_texture[d];
			Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
			Numbers_renderer[1].transform.localPosition = new Vector3(55.04732f, 50, 50.32405f);
			Numbers_renderer[2].transform.localPosition = new Vector3(48.22686f, 50, 50.32405f);
			Numbers_renderer[3].transform.localPosition = new Vector3(42.35084f, 50, 50.32405f);
			Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Reads the stored best score for this scene and draws it with the same digit rules as the
	/// score display, on bestscore_renderer at y 67. Every shown quad gets both its position and
	/// its scale reset.
	/// </summary>
	public virtual void best_scoreshow_level1()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing, so a scene with no saved best
		// shows a single 0.
		best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
		Debug.Log("total score =  "+best_score);
		//个位
		if (best_score<=9)
		{
			bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);           
			bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (best_score>=10 && best_score<=99)
		{
			// Example: 63 gives a = 3 on quad 0 at x 56.08 and b = 6 on quad 1 at x 52.10.
			ans = best_score/10;
			a = best_score-ans*10;
			b=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (best_score>=100 && best_score<=999)
		{
			// Best score digits step left from 56.08 to 52.10 to 48.70. For example, 120 gives c =
			// 1, b = 2, a = 0.
			ans = best_score;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);

			bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (best_score>=1000 && best_score<=9999)
		{
			// Four-digit best score with the thousands digit at x 44.67. Above 9999 no branch
			// runs, and the earlier textures stay in place.
			ans = best_score;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
			bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 67, 50.32404f);
			bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Identical to best_scoreshow_level1 in key, positions and scale; the only difference is which
	/// sceneNo dispatches to it.
	/// </summary>
	public virtual void best_scoreshow_level2()
	{
		best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
		Debug.Log("total score =  "+best_score);
		//个位
		if (best_score<=9)
		{
			bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);           
			bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (best_score>=10 && best_score<=99)
		{
			// Example: 15 gives ans = 1, a = 5 on quad 0 and b = 1 on quad 1.
			ans = best_score/10;
			a = best_score-ans*10;
			b=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (best_score>=100 && best_score<=999)
		{
			ans = best_score;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);

			bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (best_score>=1000 && best_score<=9999)
		{
			ans = best_score;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
			bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 67, 50.32404f);
			bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Also matches the level 1 best score layout exactly, including the console log of the loaded
	/// value.
	/// </summary>
	public virtual void best_scoreshow_level3()
	{
		best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
		Debug.Log("total score =  "+best_score);
		//个位
		if (best_score<=9)
		{
			bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);           
			bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (best_score>=10 && best_score<=99)
		{
			ans = best_score/10;
			a = best_score-ans*10;
			b=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (best_score>=100 && best_score<=999)
		{
			// Example: 999, the top of this range, gives c = 9, b = 9, a = 9; one more point moves
			// it into the four-digit branch below.
			ans = best_score;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);

			bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (best_score>=1000 && best_score<=9999)
		{
			ans = best_score;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 67, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 67, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 67, 50.32404f);
			bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 67, 50.32404f);
			bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}
	
	/// <summary>
	/// Scene 4 best score layout: a row at y 62.1 with ones at x 60.64, tens at 54.26, hundreds at
	/// 47.95 and thousands at 42.04. Unlike the other three versions, it writes no log line.
	/// </summary>
	public virtual void best_scoreshow_level4()
	{
		// When reached through best_scoreshow, sceneNo is 4, so the key read is BestScore4.
		best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
		//个位
		if (best_score<=9)
		{
			bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
			// With no saved best, the 0 returned by PlayerPrefs lands here and shows a lone 0
			// digit.
			bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);           
			bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//十位 
		else if (best_score>=10 && best_score<=99)
		{
			// Example: 58 gives ans = 5, a = 8 on quad 0 and b = 5 on quad 1 at x 54.26.
			ans = best_score/10;
			a = best_score-ans*10;
			b=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(54.25963f, 62.1f, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//百分位
		else if (best_score>=100 && best_score<=999)
		{
			// Example: 307 gives c = 3, ans = 7, b = 0, a = 7, so the tens quad at x 54.26 shows
			// the 0 texture.
			ans = best_score;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(54.25963f, 62.1f, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(47.94835f, 62.1f, 50.32404f);
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);

			bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
			bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
		}
		//千分位
		else if (best_score>=1000 && best_score<=9999)
		{
			// Example: 1090 gives d = 1, c = 0, b = 9, a = 0. Zero digits are still drawn, using
			// Numbers_texture[0].
			ans = best_score;
			d=ans/1000;
			ans-=d*1000;
			c=ans/100;
			ans-=c*100;
			b=ans/10;
			ans-=b*10;
			a=ans;
			bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
			bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
			bestscore_renderer[2].material.mainTexture = Numbers_texture[c];
			bestscore_renderer[3].material.mainTexture = Numbers_texture[d];
			bestscore_renderer[0].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[1].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[2].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[3].transform.localScale = new Vector3(7, 7, 0.005f);
			bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
			bestscore_renderer[1].transform.localPosition = new Vector3(54.25963f, 62.1f, 50.32404f);
			bestscore_renderer[2].transform.localPosition = new Vector3(47.94835f, 62.1f, 50.32404f);
			// The thousands quad is the leftmost at x 42.04 and is switched on only in this
			// branch; the shorter branches hide it.
			bestscore_renderer[3].transform.localPosition = new Vector3(42.03931f, 62.1f, 50.32404f);
			bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
		}
	}
}
