/*
 * Drives the main menu scene. On load it fills in any missing PlayerPrefs keys with defaults, then
 * rebuilds the shop from them: it hides owned-car and bought-map objects, lights the upgrade bars
 * and disables buttons for maxed upgrades. Each purchase method reads the "coin" balance into pul
 * and deducts a fixed price only when the balance covers it. It then updates the scene at once and
 * writes coins and progress back with Save. The tuning1 to tuning9 arrays filled in Awake are the
 * in-memory copies that the matching upgrade methods edit, so Awake must have run before any
 * upgrade call. Car selection writes the "c" key and repaints the select buttons, while Update
 * mirrors the coin count and toggles panels on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity calls Awake before Start, so the defaults and tuning arrays exist before Start or any
/// public method reads them.
/// </summary>
public class level : MonoBehaviour {
	/// <summary>
	/// Start hides both panels; Update, OnClickStart, OnClickExit and lvlpass show or hide them
	/// with SetActive.
	/// </summary>
	public GameObject lvlpanel, exitpanel;
	/// <summary>
	/// cars[i] is destroyed once car i is owned, so its index must match the "0" to "7" ownership
	/// keys and CarBuy's id.
	/// </summary>
	public Image[] cars;
	public Text txt, txt1;
	public Button[] carbtn;
	/// <summary>
	/// pul is a scratch copy of the "coin" key. Each purchase method reloads it first and writes it
	/// back, so it carries nothing between calls.
	/// </summary>
	public int pul;
	/// <summary>
	/// Changing del would stop the existing saved "t1" to "t9" strings from splitting into four
	/// entries, and it must never be a digit that a level can contain.
	/// </summary>
	public char del = '9';
	/// <summary>
	/// Each array holds four level strings, one per upgrade category, for the cars keyed "t1" to
	/// "t9".
	/// </summary>
	private string[] tuning1, tuning2, tuning3, tuning4, tuning5, tuning6, tuning7, tuning8, tuning9;
	/// <summary>
	/// Each upragebtn array needs at least four buttons, indexed by category; a button is made
	/// non-interactable once its category reaches level 5.
	/// </summary>
	public Button[] upragebtn1,upragebtn2,upragebtn3,upragebtn4,upragebtn5,upragebtn6,upragebtn7,upragebtn8,upragebtn9;
	/// <summary>
	/// Each img array needs at least 20 images. Bars are only ever set to white here, never dimmed,
	/// so a lit bar stays lit until the scene reloads.
	/// </summary>
	public Image[] img1, img2, img3, img4, img5, img6, img7, img8, img9;
	/// <summary>
	/// cash plays after an upgrade purchase and cash1 after a car purchase, each only while "muteS"
	/// reads 0.
	/// </summary>
	public AudioSource cash, cash1;
	/// <summary>
	/// map is destroyed in Awake when "m1" is 1, or right after map_buy succeeds.
	/// </summary>
	public GameObject map;
	public GameObject admob;
	/// <summary>
	/// text[i] labels the select button carbtn[i]; Start and carchange leave exactly one label
	/// reading "Selected".
	/// </summary>
	public Text[] text;

	private void Awake() {
		// Each default is written only when its key is missing, so saved values survive reloads.
		// These writes have no Save of their own and rely on a later Save to persist.
		if(!PlayerPrefs.HasKey("color1")) { PlayerPrefs.SetInt("color1",0); }
		if(!PlayerPrefs.HasKey("color2")) { PlayerPrefs.SetInt("color2",0); }
		if(!PlayerPrefs.HasKey("color3")) { PlayerPrefs.SetInt("color3",0); }
		if(!PlayerPrefs.HasKey("color4")) { PlayerPrefs.SetInt("color4",0); }
		if(!PlayerPrefs.HasKey("color5")) { PlayerPrefs.SetInt("color5",0); }
		if(!PlayerPrefs.HasKey("color6")) { PlayerPrefs.SetInt("color6",0); }
		if(!PlayerPrefs.HasKey("color7")) { PlayerPrefs.SetInt("color7",0); }
		if(!PlayerPrefs.HasKey("color8")) { PlayerPrefs.SetInt("color8",0); }
		if(!PlayerPrefs.HasKey("color9")) { PlayerPrefs.SetInt("color9",0); }
		if(!PlayerPrefs.HasKey("teker1")) { PlayerPrefs.SetInt("teker1",0); }
		if(!PlayerPrefs.HasKey("teker2")) { PlayerPrefs.SetInt("teker2",0); }
		if(!PlayerPrefs.HasKey("teker3")) { PlayerPrefs.SetInt("teker3",0); }
		if(!PlayerPrefs.HasKey("teker4")) { PlayerPrefs.SetInt("teker4",0); }
		if(!PlayerPrefs.HasKey("teker5")) { PlayerPrefs.SetInt("teker5",0); }
		if(!PlayerPrefs.HasKey("teker6")) { PlayerPrefs.SetInt("teker6",0); }
		if(!PlayerPrefs.HasKey("teker7")) { PlayerPrefs.SetInt("teker7",0); }
		if(!PlayerPrefs.HasKey("teker8")) { PlayerPrefs.SetInt("teker8",0); }
		if(!PlayerPrefs.HasKey("teker9")) { PlayerPrefs.SetInt("teker9",0); }
			// Keys "0" to "7" are car ownership flags where 1 means bought. CarBuy sets them, and
			// Start destroys cars[i] for each flag that is 1.
			for(int i=0; i<8; i++){
				if(!PlayerPrefs.HasKey(""+i) ){
			PlayerPrefs.SetInt(""+i,0);
			PlayerPrefs.Save();
			}
		}

		if(!PlayerPrefs.HasKey("say") ){
			PlayerPrefs.SetInt("say",0);
			PlayerPrefs.Save();
		}

		// The tuning keys start with every category at level 0, and each missing key is saved as
		// soon as it is written.
		if(!PlayerPrefs.HasKey("t1") ){
			PlayerPrefs.SetString("t1","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t2") ){
			PlayerPrefs.SetString("t2","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t3") ){
			PlayerPrefs.SetString("t3","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t4") ){
			PlayerPrefs.SetString("t4","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t5") ){
			PlayerPrefs.SetString("t5","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t6") ){
			PlayerPrefs.SetString("t6","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t7") ){
			PlayerPrefs.SetString("t7","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t8") ){
			PlayerPrefs.SetString("t8","0909090");
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("t9") ){
			PlayerPrefs.SetString("t9","0909090");
			PlayerPrefs.Save();
		}
		// "m1" becomes 1 only in map_buy, so once bought, the map object is removed on every later
		// load of this scene.
		if(PlayerPrefs.HasKey("m1") && PlayerPrefs.GetInt("m1")==1 ){
			Destroy(map.gameObject);
		}

		//tuning upgrade
		//diger tuning
		tuning1 = (PlayerPrefs.GetString("t1")).Split(del);
		// del is also what the cartuning methods write between values. Levels only run 0 to 5,
		// so the digit 9 never appears inside a value. The default "0909090"
		// splits into four "0" entries, one per upgrade category.
		for (int i = 0; i < tuning1.Length; i++) {
			// Disables the button of any category already at 5. The loop runs over however many
			// entries the split returns, so each entry needs a matching button. A non-numeric
			// entry makes int.Parse throw a FormatException, which ends Awake before the later
			// cars are set up.
			if (int.Parse(tuning1[i]) == 5) { upragebtn1[i].interactable = false; }
		}
		// img1 holds 20 bars in four blocks of five: category 0 at 0-4, 1 at 5-9, 2 at 10-14, 3 at
		// 15-19. An upgrade level lights that many bars of its block. For example, level 3 in
		// category 2 lights img1[10..12].
		for(int i= 0; i < 4; i++){
			// Category index i picks the block start, 0, 5, 10 or 15, and upgrade bars from there
			// are lit. Level 0 lights nothing.
			int upgrade = int.Parse(tuning1[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img1[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img1[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img1[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img1[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning2 = (PlayerPrefs.GetString("t2")).Split(del);
		// Same two passes as for car 1, reading "t2" and updating upragebtn2 and img2.
		for (int i = 0; i < tuning2.Length; i++) {
			if (int.Parse(tuning2[i]) == 5) { upragebtn2[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning2[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img2[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img2[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img2[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img2[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning3= (PlayerPrefs.GetString("t3")).Split(del);
		// Same passes for "t3", upragebtn3 and img3.
		for (int i = 0; i < tuning3.Length; i++) {
			if (int.Parse(tuning3[i]) == 5) { upragebtn3[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning3[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img3[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img3[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img3[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img3[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning4 = (PlayerPrefs.GetString("t4")).Split(del);
		// Same passes for "t4", upragebtn4 and img4.
		for (int i = 0; i < tuning4.Length; i++) {
			if (int.Parse(tuning4[i]) == 5) { upragebtn4[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning4[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img4[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img4[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img4[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img4[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning5 = (PlayerPrefs.GetString("t5")).Split(del);
		// Same passes for "t5", upragebtn5 and img5.
		for (int i = 0; i < tuning5.Length; i++) {
			if (int.Parse(tuning5[i]) == 5) { upragebtn5[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning5[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img5[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img5[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img5[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img5[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning6 = (PlayerPrefs.GetString("t6")).Split(del);
		// Same passes for "t6", upragebtn6 and img6.
		for (int i = 0; i < tuning6.Length; i++) {
			if (int.Parse(tuning6[i]) == 5) { upragebtn6[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning6[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img6[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img6[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img6[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img6[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning7 = (PlayerPrefs.GetString("t7")).Split(del);
		// Same passes for "t7", upragebtn7 and img7.
		for (int i = 0; i < tuning7.Length; i++) {
			if (int.Parse(tuning7[i]) == 5) { upragebtn7[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning7[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img7[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img7[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img7[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img7[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning8 = (PlayerPrefs.GetString("t8")).Split(del);
		// Same passes for "t8", upragebtn8 and img8.
		for (int i = 0; i < tuning8.Length; i++) {
			if (int.Parse(tuning8[i]) == 5) { upragebtn8[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning8[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img8[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img8[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img8[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img8[j].color = Color.white;
				}
			}
		}
		//diger tuning
		tuning9 = (PlayerPrefs.GetString("t9")).Split(del);
		// Same passes for "t9", upragebtn9 and img9.
		for (int i = 0; i < tuning9.Length; i++) {
			if (int.Parse(tuning9[i]) == 5) { upragebtn9[i].interactable = false; }
		}
		for(int i= 0; i < 4; i++){
			int upgrade = int.Parse(tuning9[i]);
			if(i == 0){
				for(int j= 0; j < upgrade; j++){
					img9[j].color = Color.white;
				}
			}
			else if(i == 1){
				for(int j= 5; j < upgrade + 5; j++){
					img9[j].color = Color.white;
				}
			}
			else if(i == 2){
				for(int j= 10; j < upgrade + 10; j++){
					img9[j].color = Color.white;
				}
			}
			else if(i == 3){
				for(int j= 15; j < upgrade +15; j++){
					img9[j].color = Color.white;
				}
			}
		}
	}
	


	/// <summary>
	/// Repaints the car buttons from the saved "c" index. GetInt returns 0 for a missing key, so on
	/// a fresh install the first car shows as selected.
	/// </summary>
	void Start () {
		// The loop runs to text.Length and also indexes carbtn, so carbtn needs at least as many
		// entries as text.
		for(int i=0;i<text.Length;i++){
			text[i].text="Select";
			carbtn[i].GetComponent<Image>().color=Color.white;
		}
		// A stored "c" outside the range of text throws IndexOutOfRangeException here, and the
		// rest of Start does not run.
		text[PlayerPrefs.GetInt("c")].text="Selected";
		carbtn[PlayerPrefs.GetInt("c")].GetComponent<Image>().color=Color.green;


		// Removes the buy object of each owned car; cars needs eight entries for this loop.
		for(int i=0;i<8;i++){
			if(PlayerPrefs.GetInt(""+i)==1){
				Destroy(cars[i].gameObject);
			}
		}
		// Both panels start hidden whatever state they were saved with in the scene.
		lvlpanel.SetActive(false);
		exitpanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Coins are re-read from PlayerPrefs every frame, so both labels show a purchase without
		// any explicit refresh.
		txt.text = ""+PlayerPrefs.GetInt("coin");
		txt1.text = ""+PlayerPrefs.GetInt("coin");

		// Only one branch runs per Escape press, checked in this order: close the level panel,
		// else close the exit panel, else open it. With both panels open, one press closes only
		// the level panel.
		if(lvlpanel.activeSelf && Input.GetKeyDown(KeyCode.Escape)){
			lvlpanel.SetActive(false);
		}
		else if(exitpanel.activeSelf && Input.GetKeyDown(KeyCode.Escape)){
			exitpanel.SetActive(false);
		}
		else if(!exitpanel.activeSelf && Input.GetKeyDown(KeyCode.Escape)){
			exitpanel.SetActive(true);
		}
	}
	//stadan acıyor
	public void OnClickStart(){
		// Escape in Update or lvlpass(0) closes the panel again.
		lvlpanel.SetActive(true);
	}
	//exite basıldıgı anda 2 secim ıcın panel aciyor
	public void OnClickExit(int choice){
		// A choice of 1 opens the exit panel, 2 closes it and 3 quits; any other value does
		// nothing.
		if(choice==1)
			exitpanel.SetActive(true);
		else if(choice==2)
			exitpanel.SetActive(false);
		else if(choice==3)
			Application.Quit();
	}

	//lvl secimi yerleri
	public void lvlpass(int id){
		// An id of 0 closes the panel instead of loading, so build index 0 cannot be reached
		// through this method. Any other id goes to LoadScene as a build index.
		if(id==0)
			lvlpanel.SetActive(false);

		else SceneManager.LoadScene(id);
	}

	//arac secimi yaparken arac secmek ıcın
	public void carchange(int car){
		// Saved immediately so that Start restores the same selection on the next load; the
		// repaint below matches Start's.
		PlayerPrefs.SetInt("c",car);
		PlayerPrefs.Save();
		for(int i=0;i<text.Length;i++){
			text[i].text="Select";
			carbtn[i].GetComponent<Image>().color=Color.white;
		}
		// car must be a valid index into both text and carbtn, or this throws after "c" has
		// already been saved.
		text[car].text="Selected";
		carbtn[car].GetComponent<Image>().color=Color.green;
	}

	//arac secerken  arac almak ıcın

	public void CarBuy(int id)
	{
		// Prices by id are 0=5000, 1=6000, 2=8000, 3=9000, 4=10000, 5=14000, 6=12000 and 7=20000.
		// Each branch tests both price and id, so a short balance or an id outside 0 to 7 matches
		// none and leaves pul unchanged. For example, 7000 coins with id 1 fails the first test,
		// passes the second and leaves 1000.
		pul = PlayerPrefs.GetInt("coin");
		if (pul >= 5000 && id == 0)
		{
			// Destroying cars[id] hides the buy object now, and the flag set below keeps it
			// removed on later loads through Start.
			Destroy(cars[id].gameObject);
			pul -= 5000;
            // GetInt returns 0 for a missing "muteS", so the sound plays unless that key holds a
            // non-zero value.
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 6000 && id == 1)
		{
			Destroy(cars[id].gameObject);
			pul -= 6000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 8000 && id == 2)
		{
			Destroy(cars[id].gameObject);
			pul -= 8000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 9000 && id == 3)
		{
			Destroy(cars[id].gameObject);
			pul -= 9000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 10000 && id == 4)
		{
			Destroy(cars[id].gameObject);
			pul -= 10000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 14000 && id == 5)
		{
			Destroy(cars[id].gameObject);
			pul -= 14000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 12000 && id == 6)
		{
			Destroy(cars[id].gameObject);
			pul -= 12000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		else if (pul >= 20000 && id == 7)
		{
			Destroy(cars[id].gameObject);
			pul -= 20000;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                cash1.Play();
            }
            PlayerPrefs.SetInt("" + id, 1);
		}
		// Runs on every call, so a failed purchase writes back the unchanged balance.
		PlayerPrefs.SetInt("coin", pul);
		PlayerPrefs.Save();
	}

	public void reset() {
		// This wipes every key, including coins, cars, upgrades, the map flag and the selected
		// car. Loading this scene again brings back the defaults in Awake, the tuning arrays, bars,
		// buttons and locks.
		PlayerPrefs.DeleteAll();
		SceneManager.LoadScene(0);
	}

	//----------------------------------------------------------



	public void cartuning1(int part){
		// Costs by part are 0=1000, 1=800, 2=900 and 3=1000. A part outside 0 to 3 throws
		// IndexOutOfRangeException on the tuning1 lookup below, before any coins are touched.
		pul = PlayerPrefs.GetInt("coin");
		// upgrade is the current level of this category, 0 to 5. The tuning1 array from Awake is
		// the in-memory copy and is kept in step with the saved "t1" string.
		int upgrade = int.Parse(tuning1[part]);
		// At level 5 the purchase and the save are skipped, and only the button check at the end
		// runs.
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				// After the increment, bars 0 to upgrade-1 of the block are lit. For example, going
				// from level 1 to 2 lights img1[0] and img1[1].
				for(int i= 0; i < upgrade; i++){
					img1[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img1[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img1[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img1[i].color = Color.white;
				}
			}
			// This block also runs when the coins were too low. In that case upgrade and pul are
			// unchanged, so the same values are written back.
			tuning1[part] = ""+upgrade;
			// The four levels are joined with del, which Awake splits on, in fixed order. With
			// levels 2,0,5,1 the stored text is "2909591".
			PlayerPrefs.SetString("t1",tuning1[0]+del+tuning1[1]+del+tuning1[2]+del+tuning1[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		// This check runs after the block as well, so a button still enabled at level 5 is
		// disabled on the next press. For example, part 2 at level 4 with 950 coins becomes level
		// 5, leaves 50 coins and disables upragebtn1[2].
		if (int.Parse(tuning1[part]) == 5) { upragebtn1[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning2, img2, upragebtn2 and the "t2" key.
	/// </summary>
	public void cartuning2(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning2[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img2[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img2[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img2[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img2[i].color = Color.white;
				}
			}
			tuning2[part] = ""+upgrade;
			// The string is rebuilt from all four entries, so the categories not bought are
			// written back unchanged.
			PlayerPrefs.SetString("t2",tuning2[0]+del+tuning2[1]+del+tuning2[2]+del+tuning2[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning2[part]) == 5) { upragebtn2[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning3, img3, upragebtn3 and "t3".
	/// </summary>
	public void cartuning3(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning3[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img3[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img3[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img3[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img3[i].color = Color.white;
				}
			}
			tuning3[part] = ""+upgrade;
			PlayerPrefs.SetString("t3",tuning3[0]+del+tuning3[1]+del+tuning3[2]+del+tuning3[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning3[part]) == 5) { upragebtn3[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning4, img4, upragebtn4 and "t4".
	/// </summary>
	public void cartuning4(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning4[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img4[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img4[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img4[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img4[i].color = Color.white;
				}
			}
			tuning4[part] = ""+upgrade;
			PlayerPrefs.SetString("t4",tuning4[0]+del+tuning4[1]+del+tuning4[2]+del+tuning4[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning4[part]) == 5) { upragebtn4[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning5, img5, upragebtn5 and "t5".
	/// </summary>
	public void cartuning5(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning5[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img5[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img5[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img5[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img5[i].color = Color.white;
				}
			}
			tuning5[part] = ""+upgrade;
			PlayerPrefs.SetString("t5",tuning5[0]+del+tuning5[1]+del+tuning5[2]+del+tuning5[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning5[part]) == 5) { upragebtn5[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning6, img6, upragebtn6 and "t6".
	/// </summary>
	public void cartuning6(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning6[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img6[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img6[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img6[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img6[i].color = Color.white;
				}
			}
			tuning6[part] = ""+upgrade;
			PlayerPrefs.SetString("t6",tuning6[0]+del+tuning6[1]+del+tuning6[2]+del+tuning6[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning6[part]) == 5) { upragebtn6[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning7, img7, upragebtn7 and "t7".
	/// </summary>
	public void cartuning7(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning7[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img7[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img7[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img7[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img7[i].color = Color.white;
				}
			}
			tuning7[part] = ""+upgrade;
			PlayerPrefs.SetString("t7",tuning7[0]+del+tuning7[1]+del+tuning7[2]+del+tuning7[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning7[part]) == 5) { upragebtn7[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning8, img8, upragebtn8 and "t8".
	/// </summary>
	public void cartuning8(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning8[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img8[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img8[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img8[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img8[i].color = Color.white;
				}
			}
			tuning8[part] = ""+upgrade;
			PlayerPrefs.SetString("t8",tuning8[0]+del+tuning8[1]+del+tuning8[2]+del+tuning8[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning8[part]) == 5) { upragebtn8[part].interactable = false; }
	}

	/// <summary>
	/// Same prices and steps as cartuning1, applied to tuning9, img9, upragebtn9 and "t9". Its name
	/// is carupgrade9 rather than cartuning9, so anything that binds to it by name must use
	/// carupgrade9.
	/// </summary>
	public void carupgrade9(int part){
		pul = PlayerPrefs.GetInt("coin");
		int upgrade = int.Parse(tuning9[part]);
		if(upgrade <= 4){
			if(part == 0 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 0; i < upgrade; i++){
					img9[i].color = Color.white;
				}
			}
			else if(part == 1 && pul >= 800){
				pul -= 800;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 5; i < upgrade + 5; i++){
					img9[i].color = Color.white;
				}
			}
			else if(part == 2 && pul >= 900){
				pul -= 900;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 10; i < upgrade +10; i++){
					img9[i].color = Color.white;
				}
			}
			else if(part == 3 && pul >= 1000){
				pul -= 1000;
                if (PlayerPrefs.GetInt("muteS") == 0)
                {
                    cash.Play();
                }
                upgrade = upgrade + 1;
				for(int i= 15; i < upgrade +15; i++){
					img9[i].color = Color.white;
				}
			}
			// Written back even when the coins were too low, in which case the level is unchanged.
			tuning9[part] = ""+upgrade;
			PlayerPrefs.SetString("t9",tuning9[0]+del+tuning9[1]+del+tuning9[2]+del+tuning9[3]);
			PlayerPrefs.SetInt("coin", pul);
			PlayerPrefs.Save();
		}
		if (int.Parse(tuning9[part]) == 5) { upragebtn9[part].interactable = false; }
	}

	//----------------------------------------------------------
	public void map_buy(int id){
		// Costs 3000 and sets "m1" so that Awake removes map on later loads; a short balance
		// changes nothing.
		pul = PlayerPrefs.GetInt("coin");
		if(pul >= 3000){
			PlayerPrefs.SetInt("m1",1);
			pul -= 3000;
			Destroy(map.gameObject);
		}
		// Runs even when the purchase failed, writing the same balance back.
		PlayerPrefs.SetInt("coin", pul);
		PlayerPrefs.Save();
	}
}
