/*
 * Plays a short light intro and then loads scene index 1. BlackFon's alpha fades down first while
 * Start waits a second before setting Zapusk to 1. FixedUpdate then raises the scene lights in a
 * fixed order under one of two styles. When the last light reaches full, FixedUpdate starts
 * NextScene, which fades BlackFon back up and then loads the next level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public partial class Logo11 : MonoBehaviour {
	public GUITexture BlackFon;
	/// <summary>
	/// Fade direction for BlackFon: 1 lowers alpha, -1 raises it, 0 leaves it alone. Each fade sets
	/// it back to 0 once alpha passes its bound.
	/// </summary>
	public int FonStopped;
	/// <summary>
	/// Sequence state, 0 while idle. Style 2 moves it through 1, -1, 2, -2 up to 6, where a
	/// positive value means a light is rising and a negative one means it is falling.
	/// </summary>
	public int Zapusk;
	public bool This_Style_1;
	public bool This_Style_2;
	public Light Light_Red;
	public Light Light_Orange;
	public Light Light_Green;
	public Light Light_Blue;
	public Light Light_Blue2;
	public Light RalraRel;
	
	/// <summary>
	/// FonStopped starts at 1 so the fade-out runs from the first physics tick. Values serialized
	/// on the component in the inspector replace these defaults.
	/// </summary>
	public Logo11() {
		FonStopped = 1;
	}
	
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(1);
		
		Zapusk = 1;
	}
	
	/// <summary>
	/// Starts the fade to black, then loads level 1 after 2.5 seconds. At 0.02 per tick the alpha
	/// needs about 50 ticks to go from 0 to 1, so the fade and the wait overlap.
	/// </summary>
	public virtual IEnumerator NextScene() {
		FonStopped = -1;
		yield return new WaitForSeconds(2.5f);
		
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Runs once per fixed physics step, so every rate here is per tick and not per second. Both
	/// BlackFon fades move alpha by 0.02 per tick, which takes about 50 ticks from opaque to clear.
	/// </summary>
	public virtual void FixedUpdate() {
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
		// Each light rises by 0.05 per tick until it reaches 1, about 20 ticks, before the next
		// one starts. The nested else chain keeps the order fixed, and RalraRel comes last.
		if ((This_Style_1 && Zapusk == 1)) {
			if (!(Light_Red.intensity >= 1)) {
				Light_Red.intensity = Light_Red.intensity+0.05f;
			}
			else  {
				if (!(Light_Orange.intensity >= 1)) {
					Light_Orange.intensity = Light_Orange.intensity+0.05f;
				}
				else  {
					if (!(Light_Green.intensity >= 1)) {
						Light_Green.intensity = Light_Green.intensity+0.05f;
					}
					else  {
						if (!(Light_Blue.intensity >= 1)) {
							Light_Blue.intensity = Light_Blue.intensity+0.05f;
						}
						else  {
							if (!(Light_Blue2.intensity >= 1)) {
								Light_Blue2.intensity = Light_Blue2.intensity+0.05f;
							}
							else  {
								if (!(RalraRel.intensity >= 1)) {
									RalraRel.intensity = RalraRel.intensity+0.05f;
								}
								else  {
									// Zapusk is cleared before the coroutine starts. Without that,
									// the full-intensity branch would start another NextScene on
									// every later tick.
									Zapusk = 0;
									StartCoroutine_Auto(NextScene());
								}
							}
						}
					}
				}
			}
		}
		// The state checks are separate ifs and not an else chain, so a state set in one block
		// runs in the next block on the same tick. For example, when Red hits 1, Zapusk becomes -1
		// and Red drops by 0.05 right away. Each light rises to 1 and falls back to 0 before the
		// next one starts.
		if (This_Style_2) {
			if (Zapusk == 1) {
				if (!(Light_Red.intensity >= 1)) {
					Light_Red.intensity = Light_Red.intensity+0.05f;
				}
				else  {
					Zapusk = -1;
				}
			}
			if (Zapusk == -1) {
				if (!(Light_Red.intensity <= 0)) {
					Light_Red.intensity = Light_Red.intensity-0.05f;
				}
				else  {
					Zapusk = 2;
				}
			}
			if (Zapusk == 2) {
				if (!(Light_Orange.intensity >= 1)) {
					Light_Orange.intensity = Light_Orange.intensity+0.05f;
				}
				else  {
					Zapusk = -2;
				}
			}
			if (Zapusk == -2) {
				if (!(Light_Orange.intensity <= 0)) {
					Light_Orange.intensity = Light_Orange.intensity-0.05f;
				}
				else  {
					Zapusk = 3;
				}
			}
			if (Zapusk == 3) {
				if (!(Light_Green.intensity >= 1)) {
					Light_Green.intensity = Light_Green.intensity+0.05f;
				}
				else  {
					Zapusk = -3;
				}
			}
			if (Zapusk == -3) {
				if (!(Light_Green.intensity <= 0)) {
					Light_Green.intensity = Light_Green.intensity-0.05f;
				}
				else  {
					Zapusk = 4;
				}
			}
			if (Zapusk == 4) {
				if (!(Light_Blue.intensity >= 1)) {
					Light_Blue.intensity = Light_Blue.intensity+0.05f;
				}
				else  {
					Zapusk = -4;
				}
			}
			if (Zapusk == -4) {
				if (!(Light_Blue.intensity <= 0)) {
					Light_Blue.intensity = Light_Blue.intensity-0.05f;
				}
				else  {
					Zapusk = 5;
				}
			}
			if (Zapusk == 5) {
				if (!(Light_Blue2.intensity >= 1)) {
					Light_Blue2.intensity = Light_Blue2.intensity+0.05f;
				}
				else  {
					Zapusk = -5;
				}
			}
			if (Zapusk == -5) {
				if (!(Light_Blue2.intensity <= 0)) {
					Light_Blue2.intensity = Light_Blue2.intensity-0.05f;
				}
				else  {
					Zapusk = 6;
				}
			}
			if (Zapusk == 6) {
				if (!(RalraRel.intensity >= 1)) {
					RalraRel.intensity = RalraRel.intensity+0.05f;
				}
				else  {
					// Zapusk is set to 0 before NextScene starts, so no later tick starts it
					// again.
					Zapusk = 0;
					StartCoroutine_Auto(NextScene());
				}
			}
		}
	}
}
