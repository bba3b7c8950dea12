/*
 * Puts the chosen outfit's texture from RamboState.state_clothes on the shared player material and
 * sets starting HP and the free save count from that outfit.
 */
using UnityEngine;

public class Clothers : MonoBehaviour {
	public Material mt_rambo;
	public Texture[] clothes;
	public float max_hprambo;
	public float min_hprambo;
	// Use this for initialization
	void Start () {
		RamboState.saveme_free=0;
		mt_rambo.SetTexture(0,clothes[RamboState.state_clothes]);
		switch(RamboState.state_clothes){
		case 0:
			min_hprambo=3;
			break;
		case 1:
			min_hprambo=4;
			break;
		case 2:
			min_hprambo=3;
			break;
		case 3:
			min_hprambo=5;
			break;
		case 4:
			min_hprambo=5;
			break;
		case 5:
			min_hprambo=10;
			RamboState.saveme_free=1;
			break;
		case 6:
			min_hprambo=10;
			RamboState.saveme_free=2;
			break;
		case 7:
			min_hprambo=10;
			RamboState.saveme_free=3;
			break;
		case 8:
			min_hprambo=5;
			break;
		case 9:
			min_hprambo=5;
			break;
		case 10:
			min_hprambo=15;
			break;
		case 11:
			min_hprambo=15;
			RamboState.saveme_free=4;
			break;
		default:break;
		}
		// HP is the outfit bonus plus RamboState.HP_RAMBO; e.g. outfit 3 gives 5, so with HP_RAMBO
		// 20 both hp_rambo and max_hprambo are 25, while an index past 11 keeps the inspector
		// value.
		RamboState.hp_rambo=min_hprambo+RamboState.HP_RAMBO;
		max_hprambo=RamboState.hp_rambo;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
