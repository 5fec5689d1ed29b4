/*
 * Turns on at most one scene effect object at Start, chosen by GameStateControler.sence, after
 * switching all six off.
 */
using UnityEngine;

public class SceneEffectControler : MonoBehaviour {
	
	public GameObject winterEffect;
	public GameObject starEffect;
	public GameObject castleEffect;
	public GameObject stageEffect;
	public GameObject underseaEffect;
	public GameObject beachEffect;

	// Use this for initialization
	void Start () {
		turnOffEffect();
		
		// Effects stay off unless GameStateControler.newMethod is set and GlobalDefine.isGalaxyY
		// is not. Scenes without a case, such as SENCE_ROAD, get no effect.
		if (GameStateControler.newMethod && !GlobalDefine.isGalaxyY){
			switch (GameStateControler.sence){
			case SenceInfo.SENCE_WINTER:
				winterEffect.SetActiveRecursively(true);
				break;
			case SenceInfo.SENCE_STAR:
				starEffect.SetActiveRecursively(true);
				break;
			case SenceInfo.SENCE_CASTLE:
				castleEffect.SetActiveRecursively(true);
				break;
			case SenceInfo.SENCE_STAGE:
				stageEffect.SetActiveRecursively(true);
				break;
			case SenceInfo.SENCE_UNDERSEA:
				underseaEffect.SetActiveRecursively(true);
				break;
			case SenceInfo.SENCE_BEACH:
				beachEffect.SetActiveRecursively(true);
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Deactivates each effect object together with its children, so Start begins with none
	/// showing.
	/// </summary>
	public void turnOffEffect () {
		winterEffect.SetActiveRecursively (false);
		starEffect.SetActiveRecursively (false);
		castleEffect.SetActiveRecursively (false);
		stageEffect.SetActiveRecursively (false);
		underseaEffect.SetActiveRecursively (false);
		beachEffect.SetActiveRecursively (false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
