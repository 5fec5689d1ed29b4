/*
 * Sets the castle scene's resource folder, paths and colours, with the front and side nets sharing
 * one colour. Clearing lightFlag makes TextureControler park all lamps at lightNullPosition.
 */
using UnityEngine;

public class TextureCastle : TextureInfo {

	public override void instance () {
		folder = "PlayTexture/Castle";
		createPath ();
		
		COL_shell = new Color (0.61328125f, 0.86328125f, 0.02734375f, 1.0f);
		COL_shellInside = new Color (0.75f, 0.04296875f, 0.04296875f, 1.0f) ;
		COL_frontNet = new Color (0.34375f, 0.52734375f, 0.08984375f, 1.0f) ;
		COL_sideNet = new Color (0.34375f, 0.52734375f, 0.08984375f, 1.0f) ;
		COL_shining = new Color (0.95703125f, 0.0f, 0.50390625f, 1.0f) ;
		COL_star = new Color (0.98046875f, 0.2265625f, 0.67578125f, 1.0f) ;
		lightFlag = false ;
	}
}
