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
		
		// Effects only run under the new method and never on a Galaxy Y; otherwise all stay off.
		if (GameStateControler.newMethod && !GlobalDefine.isGalaxyY){
			// Scene numbers match those used by TextureControler; scene 2 and unknown scenes get
			// no effect.
			switch (GameStateControler.sence){
			case 1:
				winterEffect.SetActiveRecursively(true);
				break;
			case 4:
				starEffect.SetActiveRecursively(true);
				break;
			case 3:
				castleEffect.SetActiveRecursively(true);
				break;
			case 5:
				stageEffect.SetActiveRecursively(true);
				break;
			case 7:
				underseaEffect.SetActiveRecursively(true);
				break;
			case 6:
				beachEffect.SetActiveRecursively(true);
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Clears every effect first, so at most one is active after Start.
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
