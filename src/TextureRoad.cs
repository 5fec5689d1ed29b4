/*
 * Road theme: instance sets the Road folder, rebuilds the asset paths, then assigns colors, with
 * matching net colors and star copying shining.
 */
using UnityEngine;

public class TextureRoad : TextureInfo {
	public TextureRoad()
	{}
	
	public override void instance()
	{
		folder = "PlayTexture/Road";

		createPath ();
		// Channels are value/256, so 238 gives about 0.93; alpha is 1.
		COL_shell	    = new Color (238F/256, 198F/256, 75F/256, 255F/255);//껍질
		COL_shellInside = new Color (36F/256,  32F/256,  38F/256, 255F/255);//껍질안
		COL_frontNet    = new Color (219F/256, 173F/256, 64F/256, 255F/255);//그물-앞
		COL_sideNet     = new Color (219F/256, 173F/256, 64F/256, 255F/255);//그물-옆
		COL_shining     = new Color (0F/256,   233F/256, 255F/255,255F/255);//빛나는것
		COL_star    = COL_shining;
		lightFlag   = false;
	}
}
