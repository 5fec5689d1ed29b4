/*
 * Stage theme: sets the Stage folder, rebuilds paths, assigns colors; star copies shining.
 */
using UnityEngine;

public class TextureStage : TextureInfo {
	public TextureStage()
	{}
	
	public override void instance()
	{
		folder = "PlayTexture/Stage";

		createPath ();
		COL_shell		= new Color (246F/256, 218F/256, 0, 255F/255);//껍질
		COL_shellInside = new Color (202F/256, 14F/256,  191F/256,255F/255);//껍질안
		COL_frontNet    = new Color (246F/256, 218F/256, 0, 255F/255);//그물-앞
		// Unlike the front net, red and green are full and blue is zero.
		COL_sideNet     = new Color (1, 1, 0, 1);//그물-옆
		COL_shining     = new Color (1, 1, 26F/256, 1);//빛나는것
		COL_star    = COL_shining;
		lightFlag   = false;
	}
}
