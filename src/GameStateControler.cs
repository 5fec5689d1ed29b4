/*
 * Holds the player's persisted settings, selected scene, scores, tickets and owned-item list. init
 * must run first: it loads each value, sizes the items array to the stored count plus spare slots,
 * and reads each stored item. Most setters and add methods write the change to both the static
 * copy and storage. Selling only marks a slot empty in memory; saveItems compacts the list and
 * writes it back, so it has to follow any sells before the change is stored.
 */
using UnityEngine;

/// <summary>
/// Keeps a static copy of every stored value. The setters update the copy and write it to
/// PreviewLabs.PlayerPrefs, and most of them flush at once.
/// </summary>
public class GameStateControler {
	/***
	 * localdata access
	 **/
	public const int TICKET_STATE_ADD = 0;
	public const int TICKET_STATE_SELL = 1;
	public const int TICKET_STATE_BUY = 2;
	
	public static bool sound;
	public static bool gravity;
	public static bool newMethod;
	public static int sence;
	public static int highScore;
	public static int leftTickets;
	public static int totalScore;						// just for cost statistics
	public static int totalTickets;						// just for cost statistics
	public static int firstIntoShop;
	
	
	public static int itemCount;				// item count user has
	/// <summary>
	/// Growth step for items: init leaves this many spare slots, and addItem grows a full array by
	/// this many.
	/// </summary>
	public static int MAX_ITEM_ADDITION = 10;
	/// <summary>
	/// Current length of items, not the number owned; itemCount holds that.
	/// </summary>
	public static int MAX_ITEM_NUMBER;
	/// <summary>
	/// Marks an empty slot in items; it equals the stored default id of -1.
	/// </summary>
	public static int ITEM_NOT_FOUND = GlobalDefine.ITEM_INDEX_DEFAULT;
	public static int[] items;
	
	
	/**
	 * get the data of user setted
	 **/
	public static void init() {
		getFirstIntoShop();
		getSound();
		getGravity();
		getNewMethod();
		getSence();
		getHighScore();
		getLeftTickets();
		getTotalScore();
		getTotalTickets();
		getItemCount();
		// With 3 stored items this gives an array of 13, so the first ten addItem calls need no
		// resize.
		MAX_ITEM_NUMBER = itemCount + MAX_ITEM_ADDITION;
		items = new int[MAX_ITEM_NUMBER];
		for(int i = 0; i < itemCount; i++){
			getItem(i);
		}
	}
	
	/**
	 * save the data user just played
	 **/
	public static void saveState() {
		// Persists pending writes, including those from addTotalTickets, which does not flush by
		// itself.
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/**
	 * when resume the game, should use this function to refresh the TMP_STR, because TMP_STR may lead to
	 * Error: pref key already used as Int
	 **/
	public static void freshData() {
		PreviewLabs.PlayerPrefs.SetString(GlobalDefine.TMP_STR, string.Empty);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/**
	 * when game be destoryed, data should be cleared
	 **/
	public static void clearData() {
		// Storage is emptied but the static fields keep their values until init runs again.
		PreviewLabs.PlayerPrefs.DeleteAll();
	}
	
	// *** firstIntoShop
	public static void setFirstIntoShop(){
		// This method only ever sets the flag to 1; the stored default is 0.
		firstIntoShop = 1;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_FIRST_INTO_SHOP, firstIntoShop);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static void getFirstIntoShop(){
		firstIntoShop = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_FIRST_INTO_SHOP, 
			GlobalDefine.GAME_FIRST_INTO_SHO_DEFAULT);
	}
	
	// *** sound 
	public static void setSound(bool sounded){
		sound = sounded;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_SOUND, (sounded ? 1 : 0));
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static bool getSound(){
		// Any stored value other than 1 reads as false; gravity and newMethod follow the same
		// rule.
		sound = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_SOUND, GlobalDefine.GAME_SOUND_DEFAULT) == 1 ? true : false;
		return sound;
	}
	
	// *** gravity 
	public static void setGravity(bool gravityed){
		gravity = gravityed;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_GRAVITY, (gravity ? 1 : 0));
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static bool getGravity(){
		gravity = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_GRAVITY, GlobalDefine.GAME_GRAVITY_DEFAULT) == 1 ? true : false;
		return gravity;
	}
	
	// *** newMethod 
	public static void setNewMethod(bool newNewMethod){
		newMethod = newNewMethod;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_NEW_METHOD, (newMethod ? 1 : 0));
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static bool getNewMethod(){
		newMethod = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_NEW_METHOD, GlobalDefine.GAME_NEW_METHOD_DEFAULT) == 1 ? true : false;
		return newMethod;
	}
	
	// *** sence 
	public static void setSence(int newSence){
		sence = newSence;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_SENCE, sence);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static int getSence(){
		sence = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_SENCE, GlobalDefine.GAME_SENCE_DEFAULT);
		return sence;
	}
	
	/// <summary>
	/// Steps from the cached sence, so init or getSence must have run first.
	/// </summary>
	public static int getNextSence(){
		// Stepping forward from scene 7 wraps to 0.
		sence = (sence + 1) % SenceInfo.SENCE_NUMBER;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_SENCE, sence);
		PreviewLabs.PlayerPrefs.Flush();
		return sence;
	}
	
	public static int getFrontSence(){
		// Adding SENCE_NUMBER keeps the result non-negative, because C# % keeps the sign of the left
		// operand. From 0 this gives 7.
		sence = (sence - 1 + SenceInfo.SENCE_NUMBER) % SenceInfo.SENCE_NUMBER;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_SENCE, sence);
		PreviewLabs.PlayerPrefs.Flush();
		return sence;
	}
	
	// *** highScore
	public static void setHighScore(int newHighScore){
		// Lower or equal scores are ignored, so the stored value only rises; highScore must
		// already be loaded, or a smaller score could overwrite the stored one.
		if(newHighScore > highScore){
			highScore = newHighScore;
			PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_HIGHSCORE, newHighScore);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	
	public static int getHighScore(){
		highScore = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_HIGHSCORE, GlobalDefine.GAME_HIGHSCORE_DEFAULT);
		return highScore;
	}
	
	// *** lefttickets 
	public static void setLeftTickets(int newLeftTickets, int setState){
		// Only the ADD state feeds totalTickets: going from 5 to 12 adds 7, while a drop gives a
		// negative difference that addTotalTickets ignores. SELL and BUY just set the balance.
		if(setState == TICKET_STATE_ADD){
			addTotalTickets(newLeftTickets - leftTickets);
		}
		leftTickets = newLeftTickets;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_LEFT_TICKETS, leftTickets);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static int getLeftTickets(){
		leftTickets = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_LEFT_TICKETS, GlobalDefine.GAME_LEFT_TICKETS_DEFAULT);
		return leftTickets;
	}
	
	// *** totaltickets
	public static int getTotalTickets(){
		totalTickets = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_TOTAL_TICKETS, GlobalDefine.GAME_TOTAL_TICKEST_DEFAULT);
		return totalTickets;
	}
	
	/// <summary>
	/// Non-positive amounts are ignored, and the write waits for the caller's next flush.
	/// </summary>
	public static void addTotalTickets(int addition) {
		if(addition > 0){
			totalTickets += addition;
			PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_TOTAL_TICKETS, totalTickets);
		}
	}
	
	// *** totalscore
	public static int getTotalScore(){
		totalScore = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.GAME_TOTAL_SCORE, GlobalDefine.GAME_TOTAL_SCORE_DEFAULT);
		return totalScore;
	}
	
	/// <summary>
	/// Unlike tickets, negative additions are accepted here and lower the total.
	/// </summary>
	public static void addTotalScore(int addition){
		totalScore += addition;
		
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.GAME_TOTAL_SCORE, totalScore);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	// *** itemCount
	public static void setItemCount(int newItemCount){
		// Stores the count only; items is not resized and no item slots are written.
		itemCount = newItemCount;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.ITEM_COUNT, itemCount);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static int getItemCount(){
		itemCount = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.ITEM_COUNT, GlobalDefine.ITEM_COUNT_DEFAULT);
		return itemCount;
	}
	
	/**
	 * @return	set state
	 **/
	public static bool setItem(int newItemID, int itemIndex){
		// Only existing slots can be overwritten; an index at or past itemCount stores nothing and
		// returns false.
		if(itemIndex < itemCount){
			items[itemIndex] = newItemID;
			PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.ITEM_INDEX_ + itemIndex.ToString(), items[itemIndex]);
			PreviewLabs.PlayerPrefs.Flush();
			return true;
		}
		return false;
	}
	
	public static void addItem(int newItemID){
		// A full array is copied into one ten slots longer, e.g. 13 grows to 23, before appending.
		if(itemCount >= MAX_ITEM_NUMBER) {
			int[] tmpItems = new int[MAX_ITEM_NUMBER + MAX_ITEM_ADDITION];
			for(int i = 0; i < MAX_ITEM_NUMBER; i++) {
				tmpItems[i] = items[i];
			}
			items = null;		// destroy the old items
			items = tmpItems;
			MAX_ITEM_NUMBER += MAX_ITEM_ADDITION;
		}
		items[itemCount] = newItemID;
		// Slot 3 is stored under item_index_3; the count is written after incrementing so a reload
		// sees the new item.
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.ITEM_INDEX_ + itemCount.ToString(), items[itemCount]);
		itemCount++;
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.ITEM_COUNT, itemCount);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// The argument is a slot index, not an item id; storage is untouched until saveItems.
	/// </summary>
	public static void sellItem(int sellItemID){
		items [sellItemID] = ITEM_NOT_FOUND;
	}
	
	/// <summary>
	/// Compacts in place and keeps order: slots 5, -1, 8 become 5, 8 with itemCount 2. Entries past
	/// the new count are left unchanged.
	/// </summary>
	public static void freshItem(){
		int moveCursor = 0;
		for(int i = 0; i < itemCount; i++){
			if(items[i] != ITEM_NOT_FOUND){
				items[moveCursor++] = items[i];
			}
		}
		itemCount = moveCursor;
	}
	
	/// <summary>
	/// Missing keys read as -1, and indexes at or past itemCount return ITEM_NOT_FOUND without
	/// reading storage.
	/// </summary>
	public static int getItem(int itemIndex){
		if(itemIndex < itemCount){
			items[itemIndex] = PreviewLabs.PlayerPrefs.GetInt(GlobalDefine.ITEM_INDEX_ + itemIndex.ToString(), 
				GlobalDefine.ITEM_INDEX_DEFAULT);
			return items[itemIndex];
		}
		return ITEM_NOT_FOUND;
	}
	
	/// <summary>
	/// After compacting, keys 0 to itemCount-1 hold only real items; older keys past that count
	/// stay stored, but init never reads them.
	/// </summary>
	public static void saveItems(){
		freshItem();
		for(int i = 0; i < itemCount; i++){
			PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.ITEM_INDEX_ + i.ToString(), items[i]);
		}
		PreviewLabs.PlayerPrefs.SetInt(GlobalDefine.ITEM_COUNT, itemCount);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
