/*
 * Plays a light and logo intro in one of five styles chosen by the bool flags, then loads scene
 * index 1. Start sets Zapusk to 1 to begin. FixedUpdate steps the lights through the chosen style,
 * and most styles end by fading in the RalraRel texture. Each style calls NextScene at its end,
 * and NextScene fades BlackFon to opaque. It can also push Logotype along z through TransformStart
 * before the level loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public partial class Logo21 : MonoBehaviour {
	public GUITexture BlackFon;
	public GUITexture RalraRel;
	public GameObject Logotype;
	/// <summary>
	/// BlackFon fade direction: 1 lowers alpha, -1 raises it, 0 leaves it alone.
	/// </summary>
	public int FonStopped;
	public int Zapusk;
	/// <summary>
	/// The number of up-and-down light cycles left for styles 4 and 5. Each full cycle lowers it by
	/// one.
	/// </summary>
	public int OnStyle4;
	/// <summary>
	/// Once set to 1 it is never cleared. Logotype then moves every tick until the level changes.
	/// </summary>
	public int TransformStart;
	public bool For5;
	public bool This_Style_1;
	public bool This_Style_2;
	public bool This_Style_3;
	public bool This_Style_4;
	public bool This_Style_5;
	public bool This_Right_Logo;
	public Light Light_Red;
	public Light Light_Blue;
	public Light Light_Green;
	public Light Light_Orange;
	
	/// <summary>
	/// The defaults start the fade-out at once and give styles 4 and 5 three cycles. Values
	/// serialized on the component in the inspector replace them.
	/// </summary>
	public Logo21() {
		FonStopped = 1;
		OnStyle4 = 3;
	}
	
	/// <summary>
	/// Style 5 waits one second and sets For5, which starts the RalraRel fade-in. The lights only
	/// start after one more second, so the logo leads by about a second.
	/// </summary>
	public virtual IEnumerator Start() {
		if (This_Style_5) {
			yield return new WaitForSeconds(1);
			
			For5 = true;
		}
		yield return new WaitForSeconds(1);
		
		Zapusk = 1;
	}
	
	/// <summary>
	/// With This_Right_Logo set, Logotype starts moving 0.3 seconds into the 2.5-second wait. The
	/// fade to black runs alongside, and the level loads at about 2.8 seconds in total.
	/// </summary>
	public virtual IEnumerator NextScene() {
		FonStopped = -1;
		if (This_Right_Logo) {
			yield return new WaitForSeconds(0.3f);
			
			TransformStart = 1;
		}
		yield return new WaitForSeconds(2.5f);
		
		Application.LoadLevel(1);
	}
	
	public virtual void FixedUpdate() {
		// Moves Logotype by 0.05 along z on each physics tick. That is about 50 ticks per unit of
		// distance.
		if (TransformStart == 1) {
			Vector3 v = Logotype.transform.position;
			v.z = Logotype.transform.position.z+0.05f;
			Logotype.transform.position = v;
		}
		if (FonStopped == 1) {
			if (!(BlackFon.color.a <= 0)) {
				Color c = BlackFon.color;
				c.a = BlackFon.color.a-0.02f;
				BlackFon.color = c;
			}
			else  {
				FonStopped = 0;
			}
		}
		if (FonStopped == -1) {
			if (!(BlackFon.color.a >= 1)) {
				Color c = BlackFon.color;
				c.a = BlackFon.color.a+0.02f;
				BlackFon.color = c;
			}
			else  {
				FonStopped = 0;
			}
		}
		if (This_Style_1) {
			if (Zapusk == 1) {
				// The bounds are checked with >= or <=, so the 0.07 steps may overshoot them.
				// Starting from 0, Red needs 23 ticks to reach 1.61, and Green needs 20 ticks to
				// reach 1.4. Because the state checks are separate ifs, the following block runs
				// on the same tick.
				if (!(Light_Red.intensity >= 1.6f)) {
					Light_Red.intensity = Light_Red.intensity+0.07f;
				}
				else  {
					Zapusk = -1;
				}
			}
			if (Zapusk == -1) {
				if (!(Light_Red.intensity <= 0)) {
					Light_Red.intensity = Light_Red.intensity-0.07f;
				}
				else  {
					Zapusk = 2;
				}
			}
			if (Zapusk == 2) {
				if (!(Light_Blue.intensity >= 1.6f)) {
					Light_Blue.intensity = Light_Blue.intensity+0.07f;
				}
				else  {
					Zapusk = -2;
				}
			}
			if (Zapusk == -2) {
				if (!(Light_Blue.intensity <= 0)) {
					Light_Blue.intensity = Light_Blue.intensity-0.07f;
				}
				else  {
					Zapusk = 3;
				}
			}
			if (Zapusk == 3) {
				if (!(Light_Green.intensity >= 1.4f)) {
					Light_Green.intensity = Light_Green.intensity+0.07f;
				}
				else  {
					Zapusk = -3;
				}
			}
			if (Zapusk == -3) {
				if (!(Light_Green.intensity <= 0)) {
					Light_Green.intensity = Light_Green.intensity-0.07f;
				}
				else  {
					Zapusk = 4;
				}
			}
			if (Zapusk == 4) {
				if (!(Light_Orange.intensity >= 1.6f)) {
					Light_Orange.intensity = Light_Orange.intensity+0.07f;
				}
				else  {
					Zapusk = -4;
				}
			}
			if (Zapusk == -4) {
				if (!(Light_Orange.intensity <= 0)) {
					Light_Orange.intensity = Light_Orange.intensity-0.07f;
				}
				else  {
					Zapusk = 5;
				}
			}
			if (Zapusk == 5) {
				// RalraRel is a GUITexture, so this step fades its alpha instead of a light's
				// intensity. Once alpha reaches 1, the style hands off to NextScene.
				if (!(RalraRel.color.a >= 1)) {
					Color c = RalraRel.color;
					c.a = RalraRel.color.a+0.07f;
					RalraRel.color = c;
				}
				else  {
					Zapusk = 0;
					StartCoroutine_Auto(NextScene());
				}
			}
		}
		// Same order as style 1, but each light stays lit when the next one starts.
		if (This_Style_2) {
			if (Zapusk == 1) {
				if (!(Light_Red.intensity >= 1.6f)) {
					Light_Red.intensity = Light_Red.intensity+0.07f;
				}
				else  {
					Zapusk = 2;
				}
			}
			if (Zapusk == 2) {
				if (!(Light_Blue.intensity >= 1.6f)) {
					Light_Blue.intensity = Light_Blue.intensity+0.07f;
				}
				else  {
					Zapusk = 3;
				}
			}
			if (Zapusk == 3) {
				if (!(Light_Green.intensity >= 1.4f)) {
					Light_Green.intensity = Light_Green.intensity+0.07f;
				}
				else  {
					Zapusk = 4;
				}
			}
			if (Zapusk == 4) {
				if (!(Light_Orange.intensity >= 1.6f)) {
					Light_Orange.intensity = Light_Orange.intensity+0.07f;
				}
				else  {
					Zapusk = 5;
				}
			}
			if (Zapusk == 5) {
				if (!(RalraRel.color.a >= 1)) {
					Color c = RalraRel.color;
					c.a = RalraRel.color.a+0.07f;
					RalraRel.color = c;
				}
				else  {
					Zapusk = 0;
					StartCoroutine_Auto(NextScene());
				}
			}
		}
		// Lights rise in pairs. The move to the next state depends only on the second light of
		// each pair. Red reaches 1.6 on the same tick as Blue if both start together.
		if (This_Style_3) {
			if (Zapusk == 1) {
				if (!(Light_Red.intensity >= 1.6f)) {
					Light_Red.intensity = Light_Red.intensity+0.07f;
				}
				// This else belongs to the Blue check only, so Red keeps climbing on its own.
				if (!(Light_Blue.intensity >= 1.6f)) {
					Light_Blue.intensity = Light_Blue.intensity+0.07f;
				}
				else  {
					Zapusk = 2;
				}
			}
			if (Zapusk == 2) {
				if (!(Light_Green.intensity >= 1.4f)) {
					Light_Green.intensity = Light_Green.intensity+0.07f;
				}
				if (!(Light_Orange.intensity >= 1.6f)) {
					Light_Orange.intensity = Light_Orange.intensity+0.07f;
				}
				else  {
					Zapusk = 3;
				}
			}
			if (Zapusk == 3) {
				if (!(RalraRel.color.a >= 1)) {
					Color c = RalraRel.color;
					c.a = RalraRel.color.a+0.07f;
					RalraRel.color = c;
				}
				else  {
					Zapusk = 0;
					StartCoroutine_Auto(NextScene());
				}
			}
		}
		// All four lights rise together and then fall together, OnStyle4 times. Only Orange's
		// bound moves the state on. Green stops at 1.4 three ticks before Red, Blue and Orange
		// stop at 1.6.
		if (This_Style_4) {
			if (OnStyle4 > 0) {
				if (Zapusk == 1) {
					if (!(Light_Red.intensity >= 1.6f)) {
						Light_Red.intensity = Light_Red.intensity+0.07f;
					}
					if (!(Light_Blue.intensity >= 1.6f)) {
						Light_Blue.intensity = Light_Blue.intensity+0.07f;
					}
					if (!(Light_Green.intensity >= 1.4f)) {
						Light_Green.intensity = Light_Green.intensity+0.07f;
					}
					if (!(Light_Orange.intensity >= 1.6f)) {
						Light_Orange.intensity = Light_Orange.intensity+0.07f;
					}
					else  {
						Zapusk = 2;
					}
				}
				if (Zapusk == 2) {
					if (!(Light_Red.intensity <= 0)) {
						Light_Red.intensity = Light_Red.intensity-0.07f;
					}
					if (!(Light_Blue.intensity <= 0)) {
						Light_Blue.intensity = Light_Blue.intensity-0.07f;
					}
					if (!(Light_Green.intensity <= 0)) {
						Light_Green.intensity = Light_Green.intensity-0.07f;
					}
					if (!(Light_Orange.intensity <= 0)) {
						Light_Orange.intensity = Light_Orange.intensity-0.07f;
					}
					else  {
						// With OnStyle4 at 3, the cycle runs three times. After that the counter
						// is 0, and Zapusk 3 fades in RalraRel at 0.05 per tick, which takes about
						// 20 ticks.
						Zapusk = 0;
						OnStyle4--;
						if (OnStyle4 > 0) {
							Zapusk = 1;
						}
						else  {
							Zapusk = 3;
						}
					}
				}
			}
			if (Zapusk == 3) {
				if (!(RalraRel.color.a >= 1)) {
					Color c = RalraRel.color;
					c.a = RalraRel.color.a+0.05f;
					RalraRel.color = c;
				}
				else  {
					Zapusk = 0;
					StartCoroutine_Auto(NextScene());
				}
			}
		}
		if (This_Style_5) {
			// The logo fade-in runs alone, apart from the light cycles. For5 clears itself once
			// alpha reaches 1.
			if (For5) {
				if (!(RalraRel.color.a >= 1)) {
					Color c = RalraRel.color;
					c.a = RalraRel.color.a+0.05f;
					RalraRel.color = c;
				}
				else  {
					For5 = false;
				}
			}
			// Same cycles as style 4, but the logo is already fading in from earlier, so Zapusk 3
			// goes straight to the scene change.
			if (OnStyle4 > 0) {
				if (Zapusk == 1) {
					if (!(Light_Red.intensity >= 1.6f)) {
						Light_Red.intensity = Light_Red.intensity+0.07f;
					}
					if (!(Light_Blue.intensity >= 1.6f)) {
						Light_Blue.intensity = Light_Blue.intensity+0.07f;
					}
					if (!(Light_Green.intensity >= 1.4f)) {
						Light_Green.intensity = Light_Green.intensity+0.07f;
					}
					if (!(Light_Orange.intensity >= 1.6f)) {
						Light_Orange.intensity = Light_Orange.intensity+0.07f;
					}
					else  {
						Zapusk = 2;
					}
				}
				if (Zapusk == 2) {
					if (!(Light_Red.intensity <= 0)) {
						Light_Red.intensity = Light_Red.intensity-0.07f;
					}
					if (!(Light_Blue.intensity <= 0)) {
						Light_Blue.intensity = Light_Blue.intensity-0.07f;
					}
					if (!(Light_Green.intensity <= 0)) {
						Light_Green.intensity = Light_Green.intensity-0.07f;
					}
					if (!(Light_Orange.intensity <= 0)) {
						Light_Orange.intensity = Light_Orange.intensity-0.07f;
					}
					else  {
						Zapusk = 0;
						OnStyle4--;
						if (OnStyle4 > 0) {
							Zapusk = 1;
						}
						else  {
							Zapusk = 3;
						}
					}
				}
			}
			if (Zapusk == 3) {
				Zapusk = 0;
				StartCoroutine_Auto(NextScene());
			}
		}
	}
}
