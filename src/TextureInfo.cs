/*
 * Base for play themes: a subclass's instance sets folder, calls createPath, then fills the color
 * fields and lightFlag that callers read.
 */
using UnityEngine;
public abstract class TextureInfo {
	public string folder = "PlayTexture/Default";
	public string backgroundImage;
	public string railway; 		//전광판 아래쪽의 파란색 라인
	public string scoreBoard; 	//계수판
	public string board; 		//가드판
	public string ball; 		//공
	public Color  COL_shell;
	public Color  COL_shellInside;
	public Color  COL_sideNet;
	public Color  COL_frontNet;
	public Color  COL_shining;
	public Color  COL_star;
	public bool   lightFlag;
	protected TextureInfo()
	{}

	public abstract void instance();

	/// <summary>
	/// Joins folder with each SenceInfo file name, so folder PlayTexture/Road yields
	/// PlayTexture/Road/ followed by path_ball; call it again after changing folder.
	/// </summary>
	public void createPath()
	{
		backgroundImage = folder + "/" + SenceInfo.path_backgroundImage;
		railway 		= folder + "/" + SenceInfo.path_railway;
		scoreBoard 		= folder + "/" + SenceInfo.path_scoreBoard;
		board 			= folder + "/" + SenceInfo.path_board;
		ball 			= folder + "/" + SenceInfo.path_ball;
	}
}
