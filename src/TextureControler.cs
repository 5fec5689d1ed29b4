/*
 * Skins the shared play materials for the current scene. Awake picks a TextureInfo subclass from
 * GameStateControler.sence and lets it fill its fields through instance. It then loads textures
 * from Resources into the materials, copies colours onto them and places the nine lamps. Scene
 * values without a case fall back to TextureDefault.
 */
using UnityEngine;

public class TextureControler : MonoBehaviour {

	public static int LIGHT_NUMBER = 9 ;
	// Setting Game Object
	public Material backgroundImage ;
	public Material scoreBoard ;
	public Material board ;
	public Material railway_boundary ;
	public Material ball ;
	public Material ballTrail ;
	public Material shell ;
	public Material shellInside ;
	public Material sideNet ;
	public Material frontNet ;
	public Material shiningLight ;
	public Material starLight ;
	public GameObject[] lights = new GameObject[LIGHT_NUMBER] ;
	public Transform[] lightsPosition = new Transform[LIGHT_NUMBER] ;
	public Transform lightNullPosition ;
	
	private TextureInfo textureInfo ;

	// Use this for initialization
	void Awake () {
		switch (GameStateControler.sence) {
		case SenceInfo.SENCE_WINTER :
			textureInfo = new TextureWinter () ;
			break ;
		case SenceInfo.SENCE_ROAD :
			textureInfo = new TextureRoad () ;
			break ;
		case SenceInfo.SENCE_CASTLE :
			textureInfo =  new TextureCastle () ;
			break ;
		case SenceInfo.SENCE_STAR :
			textureInfo = new TextureStar () ;
			break ;
		case SenceInfo.SENCE_STAGE :
			textureInfo = new TextureStage () ;
			break ;
		case SenceInfo.SENCE_BEACH :
			textureInfo = new TextureBeach () ;
			break ;
		case SenceInfo.SENCE_UNDERSEA :
			textureInfo = new TextureUndersea () ;
			break ;
		default :
			textureInfo = new TextureDefault () ;
			break ;
		}
		
		// Must run before the reads below, since the subclass fills the folder, paths and colours
		// here.
		textureInfo.instance () ;
		
		// Resources.Load returns null for a missing path, and the as cast gives null for a
		// non-texture, so either case leaves the material without a texture.
		backgroundImage.mainTexture = Resources.Load (textureInfo.backgroundImage) as Texture ;
		scoreBoard.mainTexture = Resources.Load (textureInfo.scoreBoard) as Texture;
		board.mainTexture = Resources.Load (textureInfo.board) as Texture;
		railway_boundary.mainTexture = Resources.Load (textureInfo.railway) as Texture;
		ball.mainTexture = Resources.Load (textureInfo.ball) as Texture ;
		// The trail takes the shining colour through the _TintColor shader property, so it matches
		// shiningLight.
		ballTrail.SetColor ("_TintColor", textureInfo.COL_shining) ;
		shell.color = textureInfo.COL_shell ;
		shellInside.color = textureInfo.COL_shellInside ;
		frontNet.color = textureInfo.COL_frontNet ;
		sideNet.color = textureInfo.COL_sideNet ;
		shiningLight.color = textureInfo.COL_shining ;
		starLight.color = textureInfo.COL_star ;
		// With lightFlag set, each lamp takes its own position and rotation; otherwise all nine
		// move to lightNullPosition. Both arrays need at least LIGHT_NUMBER entries.
		for (int i = 0 ; i < LIGHT_NUMBER ; i ++) {
			if (textureInfo.lightFlag) {
				lights[i].transform.position = lightsPosition[i].position ;
				lights[i].transform.rotation = lightsPosition[i].rotation ;
			} else {
				lights[i].transform.position = lightNullPosition.position ;
				lights[i].transform.rotation = lightNullPosition.rotation ;
			}
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
