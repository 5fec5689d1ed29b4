/*
 * Builds a fixed catalogue of 105 items in four parallel static arrays, where a single index
 * selects an item's ID, picture path, display title and value. The arrays get OBJECT_NUMBER slots
 * when the type is first used and hold only 0 or null until init fills every slot, so init must
 * run before any read; GameIniter calls it from Awake. Because every member is static, the table
 * is shared by all callers and needs no instance of this MonoBehaviour.
 */
using UnityEngine;

public class ObjectsInfo : MonoBehaviour {
	/// <summary>
	/// Size of each of the four arrays and the value init returns. Indices run 0 to 104, so adding
	/// an item means raising this constant; otherwise the new assignment throws
	/// IndexOutOfRangeException.
	/// </summary>
	public const int OBJECT_NUMBER = 105;
	/// <summary>
	/// Value per item, indexed like the other arrays; entries range from 2 at index 57 up to 5000
	/// at index 15.
	/// </summary>
	public static int[] obj_val = new int[OBJECT_NUMBER];
	/// <summary>
	/// Holds the item's own index at every position, so obj_ID[i] == i, and the index and ID are
	/// interchangeable only while that stays true.
	/// </summary>
	public static int[] obj_ID = new int[OBJECT_NUMBER];
	/// <summary>
	/// Picture path per item. The suffix is the index padded to two digits for 0 to 99, so index 7
	/// gives OBJ_TT_-07, and it has three digits from 100 on.
	/// </summary>
	public static string[] obj_pic = new string[OBJECT_NUMBER];
	/// <summary>
	/// Display title per item. Titles are not unique, for example "bass" appears at 13, 17 and 21,
	/// so look items up by index rather than by title.
	/// </summary>
	public static string[] obj_title = new string[OBJECT_NUMBER];
	/// <summary>
	/// Writes all four fields of every item in index order and returns OBJECT_NUMBER; calling it
	/// again rewrites the same values, so repeated calls leave the table unchanged.
	/// </summary>
	public static int init(){
		// Each block sets the ID, picture, title and value for one index. Keep all four together,
		// because a block that skips one array leaves that slot at 0 or null while the others are
		// filled.
		obj_ID[0]=0;
		obj_pic[0]="Objects/OBJ_TT_-00";
		obj_title[0]="Presents";
		obj_val[0]=100;

		obj_ID[1]=1;
		obj_pic[1]="Objects/OBJ_TT_-01";
		obj_title[1]="Toy-car";
		obj_val[1]=2000;

		obj_ID[2]=2;
		obj_pic[2]="Objects/OBJ_TT_-02";
		obj_title[2]="Clock";
		obj_val[2]=500;

		obj_ID[3]=3;
		obj_pic[3]="Objects/OBJ_TT_-03";
		obj_title[3]="Hand_bag";
		obj_val[3]=100;

		obj_ID[4]=4;
		obj_pic[4]="Objects/OBJ_TT_-04";
		obj_title[4]="Clarinet";
		obj_val[4]=500;

		obj_ID[5]=5;
		obj_pic[5]="Objects/OBJ_TT_-05";
		obj_title[5]="French-horn";
		obj_val[5]=600;

		obj_ID[6]=6;
		obj_pic[6]="Objects/OBJ_TT_-06";
		obj_title[6]="Trumpet";
		obj_val[6]=700;

		obj_ID[7]=7;
		obj_pic[7]="Objects/OBJ_TT_-07";
		obj_title[7]="Tambourine";
		obj_val[7]=600;

		obj_ID[8]=8;
		obj_pic[8]="Objects/OBJ_TT_-08";
		obj_title[8]="Drums";
		obj_val[8]=1000;

		obj_ID[9]=9;
		obj_pic[9]="Objects/OBJ_TT_-09";
		obj_title[9]="Piano";
		obj_val[9]=3000;

		// This title differs only in case from HandBell at index 55, and string comparison in C#
		// is case sensitive by default, so the two will not match.
		obj_ID[10]=10;
		obj_pic[10]="Objects/OBJ_TT_-10";
		obj_title[10]="Handbell";
		obj_val[10]=100;

		obj_ID[11]=11;
		obj_pic[11]="Objects/OBJ_TT_-11";
		obj_title[11]="Accordion";
		obj_val[11]=700;

		obj_ID[12]=12;
		obj_pic[12]="Objects/OBJ_TT_-12";
		obj_title[12]="Guitar";
		obj_val[12]=500;

		obj_ID[13]=13;
		obj_pic[13]="Objects/OBJ_TT_-13";
		obj_title[13]="bass";
		obj_val[13]=800;

		obj_ID[14]=14;
		obj_pic[14]="Objects/OBJ_TT_-14";
		obj_title[14]="Violin";
		obj_val[14]=1000;

		obj_ID[15]=15;
		obj_pic[15]="Objects/OBJ_TT_-15";
		obj_title[15]="Trophy";
		obj_val[15]=5000;

		obj_ID[16]=16;
		obj_pic[16]="Objects/OBJ_TT_-16";
		obj_title[16]="Sax";
		obj_val[16]=2000;

		obj_ID[17]=17;
		obj_pic[17]="Objects/OBJ_TT_-17";
		obj_title[17]="bass";
		obj_val[17]=1000;

		obj_ID[18]=18;
		obj_pic[18]="Objects/OBJ_TT_-18";
		obj_title[18]="Phonograph";
		obj_val[18]=850;

		obj_ID[19]=19;
		obj_pic[19]="Objects/OBJ_TT_-19";
		obj_title[19]="Microphone";
		obj_val[19]=200;

		// Indices 19 and 20 share both the title Microphone and the value 200; only the picture
		// path tells them apart.
		obj_ID[20]=20;
		obj_pic[20]="Objects/OBJ_TT_-20";
		obj_title[20]="Microphone";
		obj_val[20]=200;

		obj_ID[21]=21;
		obj_pic[21]="Objects/OBJ_TT_-21";
		obj_title[21]="bass";
		obj_val[21]=1750;

		obj_ID[22]=22;
		obj_pic[22]="Objects/OBJ_TT_-22";
		obj_title[22]="clapper-boards";
		obj_val[22]=50;

		obj_ID[23]=23;
		obj_pic[23]="Objects/OBJ_TT_-23";
		obj_title[23]="Chair";
		obj_val[23]=300;

		obj_ID[24]=24;
		obj_pic[24]="Objects/OBJ_TT_-24";
		obj_title[24]="Coffee-machine";
		obj_val[24]=500;

		obj_ID[25]=25;
		obj_pic[25]="Objects/OBJ_TT_-25";
		obj_title[25]="Camera";
		obj_val[25]=100;

		obj_ID[26]=26;
		obj_pic[26]="Objects/OBJ_TT_-26";
		obj_title[26]="Headset";
		obj_val[26]=125;

		obj_ID[27]=27;
		obj_pic[27]="Objects/OBJ_TT_-27";
		obj_title[27]="Dice";
		obj_val[27]=10;

		obj_ID[28]=28;
		obj_pic[28]="Objects/OBJ_TT_-28";
		obj_title[28]="Disc";
		obj_val[28]=75;

		obj_ID[29]=29;
		obj_pic[29]="Objects/OBJ_TT_-29";
		obj_title[29]="Poker";
		obj_val[29]=25;

		obj_ID[30]=30;
		obj_pic[30]="Objects/OBJ_TT_-30";
		obj_title[30]="Block";
		obj_val[30]=40;

		obj_ID[31]=31;
		obj_pic[31]="Objects/OBJ_TT_-31";
		obj_title[31]="Volleyball";
		obj_val[31]=400;

		obj_ID[32]=32;
		obj_pic[32]="Objects/OBJ_TT_-32";
		obj_title[32]="Baseball";
		obj_val[32]=200;

		obj_ID[33]=33;
		obj_pic[33]="Objects/OBJ_TT_-33";
		obj_title[33]="Football";
		obj_val[33]=425;

		obj_ID[34]=34;
		obj_pic[34]="Objects/OBJ_TT_-34";
		obj_title[34]="Santa-hat";
		obj_val[34]=175;

		obj_ID[35]=35;
		obj_pic[35]="Objects/OBJ_TT_-35";
		obj_title[35]="Billiards";
		obj_val[35]=110;

		obj_ID[36]=36;
		obj_pic[36]="Objects/OBJ_TT_-36";
		obj_title[36]="Cap";
		obj_val[36]=100;

		obj_ID[37]=37;
		obj_pic[37]="Objects/OBJ_TT_-37";
		obj_title[37]="Fireworks";
		obj_val[37]=30;

		obj_ID[38]=38;
		obj_pic[38]="Objects/OBJ_TT_-38";
		obj_title[38]="bell";
		obj_val[38]=17;

		obj_ID[39]=39;
		obj_pic[39]="Objects/OBJ_TT_-39";
		obj_title[39]="Lollipop";
		obj_val[39]=20;

		obj_ID[40]=40;
		obj_pic[40]="Objects/OBJ_TT_-40";
		obj_title[40]="Bowling";
		obj_val[40]=375;

		obj_ID[41]=41;
		obj_pic[41]="Objects/OBJ_TT_-41";
		obj_title[41]="BasketBall";
		obj_val[41]=380;

		obj_ID[42]=42;
		obj_pic[42]="Objects/OBJ_TT_-42";
		obj_title[42]="Garland";
		obj_val[42]=170;

		// Same title as index 33 but a different value, 410 against 425, so equal titles do not
		// imply equal values.
		obj_ID[43]=43;
		obj_pic[43]="Objects/OBJ_TT_-43";
		obj_title[43]="Football";
		obj_val[43]=410;

		obj_ID[44]=44;
		obj_pic[44]="Objects/OBJ_TT_-44";
		obj_title[44]="Tape";
		obj_val[44]=230;

		obj_ID[45]=45;
		obj_pic[45]="Objects/OBJ_TT_-45";
		obj_title[45]="Backpack";
		obj_val[45]=300;

		obj_ID[46]=46;
		obj_pic[46]="Objects/OBJ_TT_-46";
		obj_title[46]="Whistle";
		obj_val[46]=127;

		obj_ID[47]=47;
		obj_pic[47]="Objects/OBJ_TT_-47";
		obj_title[47]="Handbag";
		obj_val[47]=500;

		obj_ID[48]=48;
		obj_pic[48]="Objects/OBJ_TT_-48";
		obj_title[48]="Radio";
		obj_val[48]=700;

		obj_ID[49]=49;
		obj_pic[49]="Objects/OBJ_TT_-49";
		obj_title[49]="Helmet";
		obj_val[49]=125;

		obj_ID[50]=50;
		obj_pic[50]="Objects/OBJ_TT_-50";
		obj_title[50]="Storage-box";
		obj_val[50]=100;

		obj_ID[51]=51;
		obj_pic[51]="Objects/OBJ_TT_-51";
		obj_title[51]="Notebook";
		obj_val[51]=70;

		obj_ID[52]=52;
		obj_pic[52]="Objects/OBJ_TT_-52";
		obj_title[52]="Tennis";
		obj_val[52]=200;

		obj_ID[53]=53;
		obj_pic[53]="Objects/OBJ_TT_-53";
		obj_title[53]="Kindle";
		obj_val[53]=55;

		obj_ID[54]=54;
		obj_pic[54]="Objects/OBJ_TT_-54";
		obj_title[54]="Globe";
		obj_val[54]=300;

		obj_ID[55]=55;
		obj_pic[55]="Objects/OBJ_TT_-55";
		obj_title[55]="HandBell";
		obj_val[55]=70;

		obj_ID[56]=56;
		obj_pic[56]="Objects/OBJ_TT_-56";
		obj_title[56]="Scopperil";
		obj_val[56]=100;

		// Smallest value in the table, 2, against 5000 at index 15; code that sums or scales
		// values should expect that 2500 to 1 spread.
		obj_ID[57]=57;
		obj_pic[57]="Objects/OBJ_TT_-57";
		obj_title[57]="Stamp";
		obj_val[57]=2;

		obj_ID[58]=58;
		obj_pic[58]="Objects/OBJ_TT_-58";
		obj_title[58]="Teddy-bear";
		obj_val[58]=500;

		obj_ID[59]=59;
		obj_pic[59]="Objects/OBJ_TT_-59";
		obj_title[59]="Bag";
		obj_val[59]=10;

		obj_ID[60]=60;
		obj_pic[60]="Objects/OBJ_TT_-60";
		obj_title[60]="glove";
		obj_val[60]=200;

		obj_ID[61]=61;
		obj_pic[61]="Objects/OBJ_TT_-61";
		obj_title[61]="Palette";
		obj_val[61]=178;

		obj_ID[62]=62;
		obj_pic[62]="Objects/OBJ_TT_-62";
		obj_title[62]="HandBag";
		obj_val[62]=100;

		obj_ID[63]=63;
		obj_pic[63]="Objects/OBJ_TT_-63";
		obj_title[63]="Trojan";
		obj_val[63]=100;

		obj_ID[64]=64;
		obj_pic[64]="Objects/OBJ_TT_-64";
		obj_title[64]="Duck";
		obj_val[64]=17;

		obj_ID[65]=65;
		obj_pic[65]="Objects/OBJ_TT_-65";
		obj_title[65]="Water-gun";
		obj_val[65]=120;

		obj_ID[66]=66;
		obj_pic[66]="Objects/OBJ_TT_-66";
		obj_title[66]="PresentsBox";
		obj_val[66]=10;

		// Repeats index 39 in both title and value; only the picture path differs, ending -67
		// against -39.
		obj_ID[67]=67;
		obj_pic[67]="Objects/OBJ_TT_-67";
		obj_title[67]="Lollipop";
		obj_val[67]=20;

		obj_ID[68]=68;
		obj_pic[68]="Objects/OBJ_TT_-68";
		obj_title[68]="Mouse";
		obj_val[68]=130;

		obj_ID[69]=69;
		obj_pic[69]="Objects/OBJ_TT_-69";
		obj_title[69]="Handle";
		obj_val[69]=130;

		obj_ID[70]=70;
		obj_pic[70]="Objects/OBJ_TT_-70";
		obj_title[70]="Gloves";
		obj_val[70]=100;

		obj_ID[71]=71;
		obj_pic[71]="Objects/OBJ_TT_-71";
		obj_title[71]="Popcorn";
		obj_val[71]=500;

		obj_ID[72]=72;
		obj_pic[72]="Objects/OBJ_TT_-72";
		obj_title[72]="Tree";
		obj_val[72]=1000;

		obj_ID[73]=73;
		obj_pic[73]="Objects/OBJ_TT_-73";
		obj_title[73]="Hotdog";
		obj_val[73]=500;

		obj_ID[74]=74;
		obj_pic[74]="Objects/OBJ_TT_-74";
		obj_title[74]="Darts";
		obj_val[74]=375;

		obj_ID[75]=75;
		obj_pic[75]="Objects/OBJ_TT_-75";
		obj_title[75]="Sandwich";
		obj_val[75]=80;

		// Titles from here on contain spaces, Vino Goblet for example, while the earlier ones use
		// hyphens or underscores, so text built from titles cannot assume single words.
		obj_ID[76]=76;
		obj_pic[76]="Objects/OBJ_TT_-76";
		obj_title[76]="Vino Goblet";
		obj_val[76]=300;

		obj_ID[77]=77;
		obj_pic[77]="Objects/OBJ_TT_-77";
		obj_title[77]="Tomato Juice";
		obj_val[77]=40;

		obj_ID[78]=78;
		obj_pic[78]="Objects/OBJ_TT_-78";
		obj_title[78]="Draft Beer";
		obj_val[78]=50;

		obj_ID[79]=79;
		obj_pic[79]="Objects/OBJ_TT_-79";
		obj_title[79]="Orange Juice";
		obj_val[79]=30;

		obj_ID[80]=80;
		obj_pic[80]="Objects/OBJ_TT_-80";
		obj_title[80]="Sweet Wine";
		obj_val[80]=100;

		obj_ID[81]=81;
		obj_pic[81]="Objects/OBJ_TT_-81";
		obj_title[81]="Mocha";
		obj_val[81]=60;

		obj_ID[82]=82;
		obj_pic[82]="Objects/OBJ_TT_-82";
		obj_title[82]="Bell Bear";
		obj_val[82]=400;

		obj_ID[83]=83;
		obj_pic[83]="Objects/OBJ_TT_-83";
		obj_title[83]="Mini Stapler";
		obj_val[83]=200;

		obj_ID[84]=84;
		obj_pic[84]="Objects/OBJ_TT_-84";
		obj_title[84]="Iron Clip";
		obj_val[84]=50;

		obj_ID[85]=85;
		obj_pic[85]="Objects/OBJ_TT_-85";
		obj_title[85]="Hamburger";
		obj_val[85]=50;

		obj_ID[86]=86;
		obj_pic[86]="Objects/OBJ_TT_-86";
		obj_title[86]="Cappuccino";
		obj_val[86]=70;

		obj_ID[87]=87;
		obj_pic[87]="Objects/OBJ_TT_-87";
		obj_title[87]="Smile Bear";
		obj_val[87]=500;

		obj_ID[88]=88;
		obj_pic[88]="Objects/OBJ_TT_-88";
		obj_title[88]="Snowman";
		obj_val[88]=350;

		obj_ID[89]=89;
		obj_pic[89]="Objects/OBJ_TT_-89";
		obj_title[89]="Abacus";
		obj_val[89]=600;

		obj_ID[90]=90;
		obj_pic[90]="Objects/OBJ_TT_-90";
		obj_title[90]="Toy Bricks";
		obj_val[90]=200;

		obj_ID[91]=91;
		obj_pic[91]="Objects/OBJ_TT_-91";
		obj_title[91]="Gift Box";
		obj_val[91]=150;

		obj_ID[92]=92;
		obj_pic[92]="Objects/OBJ_TT_-92";
		obj_title[92]="Lucky Cat";
		obj_val[92]=1000;

		obj_ID[93]=93;
		obj_pic[93]="Objects/OBJ_TT_-93";
		obj_title[93]="Toy Turtle";
		obj_val[93]=800;

		obj_ID[94]=94;
		obj_pic[94]="Objects/OBJ_TT_-94";
		obj_title[94]="Choccy Cake";
		obj_val[94]=300;

		obj_ID[95]=95;
		obj_pic[95]="Objects/OBJ_TT_-95";
		obj_title[95]="Love Bear";
		obj_val[95]=600;

		obj_ID[96]=96;
		obj_pic[96]="Objects/OBJ_TT_-96";
		obj_title[96]="Copper Robot";
		obj_val[96]=750;

		obj_ID[97]=97;
		obj_pic[97]="Objects/OBJ_TT_-97";
		obj_title[97]="XMAS Star";
		obj_val[97]=250;

		obj_ID[98]=98;
		obj_pic[98]="Objects/OBJ_TT_-98";
		obj_title[98]="Toy Ship";
		obj_val[98]=300;

		// Last two-digit picture suffix. From the next entry on, paths have three digits, so
		// sorting paths as strings puts -100 between -10 and -11.
		obj_ID[99]=99;
		obj_pic[99]="Objects/OBJ_TT_-99";
		obj_title[99]="Champagne";
		obj_val[99]=150;

		// Index 100 gives the unpadded path OBJ_TT_-100, which keeps the rule that the suffix is
		// the index written with at least two digits.
		obj_ID[100]=100;
		obj_pic[100]="Objects/OBJ_TT_-100";
		obj_title[100]="Pizza";
		obj_val[100]=100;

		obj_ID[101]=101;
		obj_pic[101]="Objects/OBJ_TT_-101";
		obj_title[101]="Candy Snow";
		obj_val[101]=30;

		obj_ID[102]=102;
		obj_pic[102]="Objects/OBJ_TT_-102";
		obj_title[102]="Coco Snow";
		obj_val[102]=50;

		obj_ID[103]=103;
		obj_pic[103]="Objects/OBJ_TT_-103";
		obj_title[103]="Berry Tea";
		obj_val[103]=90;

		// Highest valid index, OBJECT_NUMBER - 1; it fills the final slot, so no array element is
		// left at its default.
		obj_ID[104]=104;
		obj_pic[104]="Objects/OBJ_TT_-104";
		obj_title[104]="Bean Snow";
		obj_val[104]=70;


		// Returns the number of filled entries, equal to each array's length. GameIniter ignores
		// this value, so callers that need the count can read OBJECT_NUMBER directly.
		return OBJECT_NUMBER;
	}
}
