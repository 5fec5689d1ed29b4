/*
 * Sets the beach scene's resource folder, builds its paths through createPath, and picks its
 * colours, reusing the shining colour for stars. Clearing lightFlag makes TextureControler park
 * the lamps.
 */
using UnityEngine;

public class TextureBeach : TextureInfo {

	public override void instance () {
		folder = "PlayTexture/Beach";
		createPath ();
		
		COL_shell = new Color (0.7578125f, 1.0f, 0.0f, 1.0f);
		COL_shellInside = new Color (0.83203125f, 0.78515625f, 0.13671875f, 1.0f) ;
		COL_frontNet = new Color (0.109375f, 0.67578125f, 0.0f, 1.0f) ;
		COL_sideNet = new Color (0.34375f, 0.5234375f, 0.08984375f, 1.0f) ;
		COL_shining = new Color (0.09765625f, 0.98828125f, 0.99609375f, 1.0f) ;
		COL_star = COL_shining ;
		lightFlag = false ;
	}
}
