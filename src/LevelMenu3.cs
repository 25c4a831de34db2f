/*
 * Handles clicks on the object it sits on, which its name checks expect to be one of fifteen
 * buttons named lvl31 to lvl45, paired with the lvl1 to lvl15 fields and with PlayerPrefs keys
 * offset by thirty. Start reads the saved star counts to show zero to three star sprites per
 * level. For any level with at least one star whose next level is still locked, Start also
 * schedules a Lock method two seconds later that writes the next level's unlock key. Update copies
 * those keys into the lock animators every frame, so an unlock written by a delayed call shows on
 * the following frame. Pressing an unlocked button sets Clicked and sinks and greys it; releasing
 * over it undoes that, plays the fade-out animators and, a quarter second later, a Level method
 * loads the matching scene, while leaving the collider mid-press only undoes the press.
 */
using UnityEngine;

public class LevelMenu3 : MonoBehaviour {


	/// <summary>
	/// Button objects. lvlN is the one the press and release handlers move and tint when the host
	/// object is named lvl(30+N): lvl1 goes with lvl31, lvl2 with lvl32, and lvl15 with lvl45.
	/// </summary>
	public GameObject lvl1;
	public GameObject lvl2;
	public GameObject lvl3;
	public GameObject lvl4;
	public GameObject lvl5;
	public GameObject lvl6;
	public GameObject lvl7;
	public GameObject lvl8;
	public GameObject lvl9;
	public GameObject lvl10;
	public GameObject lvl11;
	public GameObject lvl12;
	public GameObject lvl13;
	public GameObject lvl14;
	public GameObject lvl15;
	
	
	
	/// <summary>
	/// Lock animators, numbered one ahead of the buttons. In Update, animLockN receives Stars(29+N)
	/// and Lock(30+N), so animLock2 shows Stars31 and Lock32 and animLock16 shows Stars45 and
	/// Lock46.
	/// </summary>
	public Animator animLock2;
	public Animator animLock3;
	public Animator animLock4;
	public Animator animLock5;
	public Animator animLock6;
	public Animator animLock7;
	public Animator animLock8;
	public Animator animLock9;
	public Animator animLock10;
	public Animator animLock11;
	public Animator animLock12;
	public Animator animLock13;
	public Animator animLock14;
	public Animator animLock15;
	public Animator animLock16;
	
	/// <summary>
	/// Three star sprites per level, A to C; StarNA to StarNC follow the key Stars(30+N), so Star1x
	/// follows Stars31 and Star15x follows Stars45. The press handlers grey these together with
	/// their button, and the release and exit handlers whiten them.
	/// </summary>
	public GameObject Star1A;
	public GameObject Star1B;
	public GameObject Star1C;
	
	
	public GameObject Star2A;
	public GameObject Star2B;
	public GameObject Star2C;
	
	public GameObject Star3A;
	public GameObject Star3B;
	public GameObject Star3C;
	
	public GameObject Star4A;
	public GameObject Star4B;
	public GameObject Star4C;
	
	public GameObject Star5A;
	public GameObject Star5B;
	public GameObject Star5C;
	
	public GameObject Star6A;
	public GameObject Star6B;
	public GameObject Star6C;
	
	public GameObject Star7A;
	public GameObject Star7B;
	public GameObject Star7C;
	
	public GameObject Star8A;
	public GameObject Star8B;
	public GameObject Star8C;
	
	public GameObject Star9A;
	public GameObject Star9B;
	public GameObject Star9C;
	
	public GameObject Star10A;
	public GameObject Star10B;
	public GameObject Star10C;
	
	public GameObject Star11A;
	public GameObject Star11B;
	public GameObject Star11C;
	
	public GameObject Star12A;
	public GameObject Star12B;
	public GameObject Star12C;
	
	public GameObject Star13A;
	public GameObject Star13B;
	public GameObject Star13C;
	
	public GameObject Star14A;
	public GameObject Star14B;
	public GameObject Star14C;
	
	public GameObject Star15A;
	public GameObject Star15B;
	public GameObject Star15C;



	public Animator animFadeIN;
	/// <summary>
	/// Both OUT animators start their FadeOUT and LoadOUT states on a successful release, 0.25 s
	/// before the scene load runs.
	/// </summary>
	public Animator animFadeOUT;

	public Animator animLoadIN;
	public Animator animLoadOUT;


	
	//Boolean Checks
	public bool Clicked = false;
	
	
	
	
	/// <summary>
	/// Every frame, pushes two saved values into each lock animator as integer parameters with the
	/// same names as the keys. Nothing is cached, so a key changed by a Lock method reaches its
	/// animator within a frame. The key string and the parameter name are the same literal, so
	/// renaming one means renaming the other and the parameter in the animator controller.
	/// </summary>
	void Update ()
	{
		// Worked mapping: animLock2 gets the star count behind Star1A to Star1C (Stars31) and the
		// gate for the lvl32 button (Lock32). Each later pair shifts both numbers up by one.
		animLock2.SetInteger("Stars31", PlayerPrefs.GetInt("Stars31"));
		animLock2.SetInteger("Lock32", PlayerPrefs.GetInt("Lock32"));
		
		animLock3.SetInteger("Stars32", PlayerPrefs.GetInt("Stars32"));
		animLock3.SetInteger("Lock33", PlayerPrefs.GetInt("Lock33"));
		
		animLock4.SetInteger("Stars33", PlayerPrefs.GetInt("Stars33"));
		animLock4.SetInteger("Lock34", PlayerPrefs.GetInt("Lock34"));
		
		animLock5.SetInteger("Stars34", PlayerPrefs.GetInt("Stars34"));
		animLock5.SetInteger("Lock35", PlayerPrefs.GetInt("Lock35"));
		
		animLock6.SetInteger("Stars35", PlayerPrefs.GetInt("Stars35"));
		animLock6.SetInteger("Lock36", PlayerPrefs.GetInt("Lock36"));
		
		animLock7.SetInteger("Stars36", PlayerPrefs.GetInt("Stars36"));
		animLock7.SetInteger("Lock37", PlayerPrefs.GetInt("Lock37"));
		
		animLock8.SetInteger("Stars37", PlayerPrefs.GetInt("Stars37"));
		animLock8.SetInteger("Lock38", PlayerPrefs.GetInt("Lock38"));
		
		animLock9.SetInteger("Stars38", PlayerPrefs.GetInt("Stars38"));
		animLock9.SetInteger("Lock39", PlayerPrefs.GetInt("Lock39"));
		
		// animLock10 reads Stars39 and Lock40. Lock40 is written by Lock10 and gates the lvl40
		// button, which moves lvl10.
		animLock10.SetInteger("Stars39", PlayerPrefs.GetInt("Stars39"));
		animLock10.SetInteger("Lock40", PlayerPrefs.GetInt("Lock40"));
		
		animLock11.SetInteger("Stars40", PlayerPrefs.GetInt("Stars40"));
		animLock11.SetInteger("Lock41", PlayerPrefs.GetInt("Lock41"));
		
		animLock12.SetInteger("Stars41", PlayerPrefs.GetInt("Stars41"));
		animLock12.SetInteger("Lock42", PlayerPrefs.GetInt("Lock42"));
		
		animLock13.SetInteger("Stars42", PlayerPrefs.GetInt("Stars42"));
		animLock13.SetInteger("Lock43", PlayerPrefs.GetInt("Lock43"));
		
		animLock14.SetInteger("Stars43", PlayerPrefs.GetInt("Stars43"));
		animLock14.SetInteger("Lock44", PlayerPrefs.GetInt("Lock44"));
		
		animLock15.SetInteger("Stars44", PlayerPrefs.GetInt("Stars44"));
		animLock15.SetInteger("Lock45", PlayerPrefs.GetInt("Lock45"));
		
		animLock16.SetInteger("Stars45", PlayerPrefs.GetInt("Stars45"));
		// The last animator reads Lock46, which no press or release branch checks. Only Lock16
		// writes it, once Stars45 is positive.
		animLock16.SetInteger("Lock46", PlayerPrefs.GetInt("Lock46"));
	}
	
	
	
	/// <summary>
	/// Runs once when the component starts. For levels 1 to 15 in order, it first decides whether
	/// to queue the next level's unlock and then sets the three star sprites. Every value is a
	/// fresh PlayerPrefs read, and a missing key reads as 0, which means no unlock and all stars
	/// hidden.
	/// </summary>
	void Start ()
	{
		// Unlock rule: level one has at least one star (Stars31 > 0) and level two is still locked
		// (Lock32 == 0). Both must hold, so a level that is already unlocked schedules nothing.
		// Example: Stars31 = 2 and Lock32 = 0 queue Lock2; Stars31 = 2 and Lock32 = 1 queue
		// nothing.
		if (PlayerPrefs.GetInt("Stars31") > 0) {
		if(PlayerPrefs.GetInt("Lock32") == 0){
			// After two seconds Lock32 becomes 1, and Update passes it to animLock2 on the next
			// frame. Invoke finds the method by its name string, so the string must match Lock2
			// exactly or the unlock never happens.
			Invoke("Lock2", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars31") == 3)
	{
		// The checks run 3, then 2, then 1, and the first equal value wins; each branch sets all
		// three sprites explicitly, so whatever the scene enabled beforehand is overridden.
		Star1A.renderer.enabled = true;
		Star1B.renderer.enabled = true;
		Star1C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars31") == 2)
		{
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = true;
			Star1C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars31") == 1)
		{
			Star1A.renderer.enabled = true;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		}
		
		else
		{
			// Reached for 0, for negatives and for any value above 3. For example, Stars31 = 4
			// hides all three stars, although it still passes the > 0 unlock test above.
			Star1A.renderer.enabled = false;
			Star1B.renderer.enabled = false;
			Star1C.renderer.enabled = false;
		}
		
		
			///Unlock
		if (PlayerPrefs.GetInt("Stars32") > 0) {
		// Same rule one step on: Stars32 > 0 with Lock33 == 0 queues Lock3. A positive star count
		// opens only the level directly after it, never one further.
		if(PlayerPrefs.GetInt("Lock33") == 0){
		
			// All fifteen possible calls share the same 2 s delay, so several pending unlocks in
			// one Start fire together.
			Invoke("Lock3", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars32") == 3)
	{
		
		Star2A.renderer.enabled = true;
		Star2B.renderer.enabled = true;
		Star2C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars32") == 2)
		{
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = true;
			Star2C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars32") == 1)
		{
			Star2A.renderer.enabled = true;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		}
		
		else
		{
			// Zero stars on level two hides Star2A to Star2C, but level three can still be
			// unlocked if Lock33 is already 1 from earlier.
			Star2A.renderer.enabled = false;
			Star2B.renderer.enabled = false;
			Star2C.renderer.enabled = false;
		}
		
		
		
		// Stars33 and Lock34 decide Lock4, which in turn feeds animLock4 and the lvl34 press gate.
		if (PlayerPrefs.GetInt("Stars33") > 0) {
		if(PlayerPrefs.GetInt("Lock34") == 0){
		
			Invoke("Lock4", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars33") == 3)
	{
		
		// Stars33 == 3 lights Star3A, Star3B and Star3C; 2 lights only A and B; 1 lights only A.
		Star3A.renderer.enabled = true;
		Star3B.renderer.enabled = true;
		Star3C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars33") == 2)
		{
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = true;
			Star3C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars33") == 1)
		{
			Star3A.renderer.enabled = true;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		}
		
		else
		{
			Star3A.renderer.enabled = false;
			Star3B.renderer.enabled = false;
			Star3C.renderer.enabled = false;
		}
		
		
		
		// Level four's star count (Stars34) gates level five through Lock35 and Lock5.
		if (PlayerPrefs.GetInt("Stars34") > 0) {
		if(PlayerPrefs.GetInt("Lock35") == 0){
		
			Invoke("Lock5", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars34") == 3)
	{
		
		Star4A.renderer.enabled = true;
		Star4B.renderer.enabled = true;
		Star4C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars34") == 2)
		{
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = true;
			Star4C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars34") == 1)
		{
			Star4A.renderer.enabled = true;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		}
		
		else
		{
			// Same fallback as the other levels: any value other than 1, 2 or 3 clears all three
			// sprites.
			Star4A.renderer.enabled = false;
			Star4B.renderer.enabled = false;
			Star4C.renderer.enabled = false;
		}
		
		
		
		// Stars35 > 0 and Lock36 == 0 queue Lock6, which sets the key read by both animLock6 and
		// the lvl36 branch.
		if (PlayerPrefs.GetInt("Stars35") > 0) {
		if(PlayerPrefs.GetInt("Lock36") == 0){
		
			Invoke("Lock6", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars35") == 3)
	{
		
		Star5A.renderer.enabled = true;
		Star5B.renderer.enabled = true;
		Star5C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars35") == 2)
		{
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = true;
			Star5C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars35") == 1)
		{
			Star5A.renderer.enabled = true;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		}
		
		else
		{
			Star5A.renderer.enabled = false;
			Star5B.renderer.enabled = false;
			Star5C.renderer.enabled = false;
		}
		
		
		
		// Level six to seven: Stars36 and Lock37 choose whether Lock7 runs.
		if (PlayerPrefs.GetInt("Stars36") > 0) {
		if(PlayerPrefs.GetInt("Lock37") == 0){
		
			Invoke("Lock7", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars36") == 3)
	{
		
		Star6A.renderer.enabled = true;
		Star6B.renderer.enabled = true;
		Star6C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars36") == 2)
		{
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = true;
			Star6C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars36") == 1)
		{
			Star6A.renderer.enabled = true;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		}
		
		else
		{
			Star6A.renderer.enabled = false;
			Star6B.renderer.enabled = false;
			Star6C.renderer.enabled = false;
		}
		
		
		
		// Stars37 and Lock38 feed Lock8; these are also the two keys animLock8 shows each frame.
		if (PlayerPrefs.GetInt("Stars37") > 0) {
		if(PlayerPrefs.GetInt("Lock38") == 0){
		
			Invoke("Lock8", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars37") == 3)
	{
		
		Star7A.renderer.enabled = true;
		Star7B.renderer.enabled = true;
		Star7C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars37") == 2)
		{
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = true;
			Star7C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars37") == 1)
		{
			Star7A.renderer.enabled = true;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		}
		
		else
		{
			Star7A.renderer.enabled = false;
			Star7B.renderer.enabled = false;
			Star7C.renderer.enabled = false;
		}
		
		
		
		// Lock9 writes Lock39 and is queued only while Lock39 is still 0.
		if (PlayerPrefs.GetInt("Stars38") > 0) {
		if(PlayerPrefs.GetInt("Lock39") == 0){
		
			Invoke("Lock9", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars38") == 3)
	{
		
		Star8A.renderer.enabled = true;
		Star8B.renderer.enabled = true;
		Star8C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars38") == 2)
		{
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = true;
			Star8C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars38") == 1)
		{
			Star8A.renderer.enabled = true;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		}
		
		else
		{
			Star8A.renderer.enabled = false;
			Star8B.renderer.enabled = false;
			Star8C.renderer.enabled = false;
		}
		
		
		
		// Level nine to ten: Stars39 and Lock40, through Lock10.
		if (PlayerPrefs.GetInt("Stars39") > 0) {
		if(PlayerPrefs.GetInt("Lock40") == 0){
		
			Invoke("Lock10", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars39") == 3)
	{
		
		Star9A.renderer.enabled = true;
		Star9B.renderer.enabled = true;
		Star9C.renderer.enabled = true;
		}
		else if (PlayerPrefs.GetInt("Stars39") == 2)
		{
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = true;
			Star9C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars39") == 1)
		{
			Star9A.renderer.enabled = true;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		}
		
		else
		{
			Star9A.renderer.enabled = false;
			Star9B.renderer.enabled = false;
			Star9C.renderer.enabled = false;
		}
		
		
		
		// Stars40 > 0 with Lock41 == 0 queues Lock11, the unlock for the lvl41 button.
		if (PlayerPrefs.GetInt("Stars40") > 0) {
		if(PlayerPrefs.GetInt("Lock41") == 0){
		
			Invoke("Lock11", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars40") == 3)
	{
		
		Star10A.renderer.enabled = true;
		Star10B.renderer.enabled = true;
		Star10C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars40") == 2)
		{
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = true;
			Star10C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars40") == 1)
		{
			Star10A.renderer.enabled = true;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		}
		
		else
		{
			Star10A.renderer.enabled = false;
			Star10B.renderer.enabled = false;
			Star10C.renderer.enabled = false;
		}
		
		
		
		// Stars41 and Lock42 decide Lock12.
		if (PlayerPrefs.GetInt("Stars41") > 0) {
		if(PlayerPrefs.GetInt("Lock42") == 0){
		
			Invoke("Lock12", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars41") == 3)
	{
		
		Star11A.renderer.enabled = true;
		Star11B.renderer.enabled = true;
		Star11C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars41") == 2)
		{
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = true;
			Star11C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars41") == 1)
		{
			Star11A.renderer.enabled = true;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		}
		
		else
		{
			Star11A.renderer.enabled = false;
			Star11B.renderer.enabled = false;
			Star11C.renderer.enabled = false;
		}
		
		
		
		// Stars42 and Lock43 decide Lock13.
		if (PlayerPrefs.GetInt("Stars42") > 0) {
		if(PlayerPrefs.GetInt("Lock43") == 0){
		
			Invoke("Lock13", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars42") == 3)
	{
		
		Star12A.renderer.enabled = true;
		Star12B.renderer.enabled = true;
		Star12C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars42") == 2)
		{
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = true;
			Star12C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars42") == 1)
		{
			Star12A.renderer.enabled = true;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		}
		
		else
		{
			Star12A.renderer.enabled = false;
			Star12B.renderer.enabled = false;
			Star12C.renderer.enabled = false;
		}
		
		
		
		
		// Stars43 and Lock44 decide Lock14.
		if (PlayerPrefs.GetInt("Stars43") > 0) {
		if(PlayerPrefs.GetInt("Lock44") == 0){
		
			Invoke("Lock14", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars43") == 3)
	{
		
		Star13A.renderer.enabled = true;
		Star13B.renderer.enabled = true;
		Star13C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars43") == 2)
		{
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = true;
			Star13C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars43") == 1)
		{
			Star13A.renderer.enabled = true;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		}
		
		else
		{
			Star13A.renderer.enabled = false;
			Star13B.renderer.enabled = false;
			Star13C.renderer.enabled = false;
		}
		
		
		
		// Stars44 and Lock45 decide Lock15; Lock45 is the gate for the last button, lvl45.
		if (PlayerPrefs.GetInt("Stars44") > 0) {
		if(PlayerPrefs.GetInt("Lock45") == 0){
		
			Invoke("Lock15", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars44") == 3)
	{
		
		Star14A.renderer.enabled = true;
		Star14B.renderer.enabled = true;
		Star14C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars44") == 2)
		{
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = true;
			Star14C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars44") == 1)
		{
			Star14A.renderer.enabled = true;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		}
		
		else
		{
			Star14A.renderer.enabled = false;
			Star14B.renderer.enabled = false;
			Star14C.renderer.enabled = false;
		}
		
		
		
		// Last link: stars on level fifteen (Stars45) lead to Lock46, which only animLock16 reads
		// here.
		if (PlayerPrefs.GetInt("Stars45") > 0) {
		if(PlayerPrefs.GetInt("Lock46") == 0){
		
			// Queued like the others; the call runs only if this component still exists two
			// seconds after Start.
			Invoke("Lock16", 2);
		}
		}
		
		//Star Art
		if (PlayerPrefs.GetInt("Stars45") == 3)
	{
		
		Star15A.renderer.enabled = true;
		Star15B.renderer.enabled = true;
		Star15C.renderer.enabled = true;
		}
		
		else if (PlayerPrefs.GetInt("Stars45") == 2)
		{
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = true;
			Star15C.renderer.enabled = false;
		}
		
		else if (PlayerPrefs.GetInt("Stars45") == 1)
		{
			Star15A.renderer.enabled = true;
			Star15B.renderer.enabled = false;
			Star15C.renderer.enabled = false;
		}
		
		else
		{
			// Level fifteen's fallback, the final step of Start; no other work follows.
			Star15A.renderer.enabled = false;
			Star15B.renderer.enabled = false;
			Star15C.renderer.enabled = false;
		}
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider. Only the branch
	/// whose name matches the host object can run, so a component on lvl33 acts on lvl3 and Star3A
	/// to Star3C and reads Lock33. A press on a locked button (key not equal to 1) changes nothing
	/// and leaves Clicked false, so the following release also does nothing.
	/// </summary>
	void OnMouseDown()
	{
		// lvl31 opens only when Lock31 is 1. No method in this class writes Lock31, whereas Lock32
		// to Lock46 are written by Lock2 to Lock16.
		if(gameObject.name == "lvl31")
		{
			if(PlayerPrefs.GetInt("Lock31") == 1)
			{
				// Clicked guards the 0.1 drop. A second press before release or exit finds it true
				// and skips, so the button is never lowered twice.
				if(!Clicked){
					Clicked = true;
					// Sound plays only when the Sound key is exactly 1, so a missing key (read as
					// 0) means silence. The clip comes from the AudioSource on the host object.
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					// Lowers the button by 0.1 units on y. Example: y = 2.0 becomes 1.9, and the
					// release or exit handler puts it back to 2.0.
					lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y - 0.1f);
					
					// This grey, Color32(150, 150, 150, 255), is also the marker OnMouseExit
					// searches for to find the held button, so changing the tint here means
					// changing the test there.
					lvl1.renderer.material.color = new Color32(150, 150, 150, 255);
					
					// The stars get the same grey whether or not Start made them visible; tint and
					// visibility are set independently.
					Star1A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star1B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star1C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
			
	// lvl32 goes with lvl2, Star2A to Star2C and Lock32, the key Lock2 sets once Stars31 is
	// positive.
	if(gameObject.name == "lvl32")
		{
			if(PlayerPrefs.GetInt("Lock32") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y - 0.1f);
					
					lvl2.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star2A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star2B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star2C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		
		// lvl33 needs Lock33, which Lock3 writes once Stars32 > 0.
		if(gameObject.name == "lvl33")
		{
			if(PlayerPrefs.GetInt("Lock33") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y - 0.1f);
					
					lvl3.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star3A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star3B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star3C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl34 needs Lock34, written by Lock4 once Stars33 > 0.
		if(gameObject.name == "lvl34")
		{
			if(PlayerPrefs.GetInt("Lock34") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y - 0.1f);
					
					lvl4.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star4A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star4B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star4C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		
		// lvl35 acts on lvl5 and its stars, gated by Lock35.
		if(gameObject.name == "lvl35")
		{
			if(PlayerPrefs.GetInt("Lock35") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y - 0.1f);
					
					lvl5.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star5A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star5B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star5C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl36 acts on lvl6, gated by Lock36 from Lock6.
		if(gameObject.name == "lvl36")
		{
			if(PlayerPrefs.GetInt("Lock36") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y - 0.1f);
					
					lvl6.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star6A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star6B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star6C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl37 acts on lvl7, gated by Lock37 from Lock7.
		if(gameObject.name == "lvl37")
		{
			if(PlayerPrefs.GetInt("Lock37") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y - 0.1f);
					
					lvl7.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star7A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star7B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star7C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl38 acts on lvl8, gated by Lock38 from Lock8.
		if(gameObject.name == "lvl38")
		{
			if(PlayerPrefs.GetInt("Lock38") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y - 0.1f);
					
					lvl8.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star8A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star8B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star8C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		
		// lvl39 acts on lvl9, gated by Lock39 from Lock9.
		if(gameObject.name == "lvl39")
		{
			if(PlayerPrefs.GetInt("Lock39") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y - 0.1f);
					
					lvl9.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star9A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star9B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star9C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl40 acts on lvl10, gated by Lock40 from Lock10.
		if(gameObject.name == "lvl40")
		{
			if(PlayerPrefs.GetInt("Lock40") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y - 0.1f);
					
					lvl10.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star10A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star10B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star10C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl41 acts on lvl11, gated by Lock41 from Lock11.
		if(gameObject.name == "lvl41")
		{
			if(PlayerPrefs.GetInt("Lock41") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y - 0.1f);
					
					lvl11.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star11A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star11B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star11C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl42 acts on lvl12, gated by Lock42 from Lock12.
		if(gameObject.name == "lvl42")
		{
			if(PlayerPrefs.GetInt("Lock42") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y - 0.1f);
					
					lvl12.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star12A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star12B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star12C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl43 acts on lvl13, gated by Lock43 from Lock13.
		if(gameObject.name == "lvl43")
		{
			if(PlayerPrefs.GetInt("Lock43") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y - 0.1f);
					
					lvl13.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star13A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star13B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star13C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// lvl44 acts on lvl14, gated by Lock44 from Lock14.
		if(gameObject.name == "lvl44")
		{
			if(PlayerPrefs.GetInt("Lock44") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y - 0.1f);
					
					lvl14.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star14A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star14B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star14C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
		// Last branch: lvl45 acts on lvl15, gated by Lock45, which Lock15 sets after Stars44
		// becomes positive. A host object with any other name matches no branch and ignores
		// presses.
		if(gameObject.name == "lvl45")
		{
			if(PlayerPrefs.GetInt("Lock45") == 1)
			{
				if(!Clicked){
					Clicked = true;
					if(PlayerPrefs.GetInt("Sound") ==1){
						audio.Play();
					}
					
					// As in every branch, only the y value changes by 0.1; x is kept from the
					// current position.
					lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y - 0.1f);
					
					lvl15.renderer.material.color = new Color32(150, 150, 150, 255);
					
					Star15A.renderer.material.color = new Color32(150, 150, 150, 255);
			Star15B.renderer.material.color = new Color32(150, 150, 150, 255);
			Star15C.renderer.material.color = new Color32(150, 150, 150, 255);
				}
			
			}
			
				
		}
		
	
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Unity calls this only when a press and its release both happen over this collider. Clicked
	/// must still be true from OnMouseDown; if the pointer left in between, OnMouseExit has already
	/// cleared it and this release does nothing. A matching branch undoes the press, starts the
	/// fade-out animators and schedules the level loader 0.25 s later.
	/// </summary>
	void OnMouseUpAsButton()
	{
		
		if(gameObject.name == "lvl31")
		{
			// The same gate as on press: for lvl31 that is Lock31 == 1.
			if(PlayerPrefs.GetInt("Lock31") == 1)
			{
				// Clearing Clicked before anything else means a second release event cannot raise
				// the button again or queue a second load.
				if(Clicked){
					Clicked = false;
					
					// +0.1 cancels the −0.1 from OnMouseDown: a button that went from 2.0 to 1.9
					// on press returns to 2.0 here.
					lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
					
					// White restores the normal look and removes the grey marker, so a later
					// OnMouseExit finds no button to undo.
					lvl1.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star1A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			// The fade and loading animations start now and play during the 0.25 s before Level1
			// loads build index 35.
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			// Invoke finds Level1 by its name string, so renaming that method would stop the load
			// without any compile error.
			Invoke("Level1", .25f);
				}
				
			}
			
				
		}
		
		// lvl32 release restores lvl2 and the Star2 sprites, then goes to Level2.
		if(gameObject.name == "lvl32")
		{
			if(PlayerPrefs.GetInt("Lock32") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
					
					lvl2.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star2A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			// Level2 runs after 0.25 s and loads build index 36.
			Invoke("Level2", .25f);
				}
				
			}
			
				
		}
		
		
		// lvl33 release restores lvl3, then queues Level3, which loads index 37.
		if(gameObject.name == "lvl33")
		{
			if(PlayerPrefs.GetInt("Lock33") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
					
					lvl3.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star3A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level3", .25f);
				}
				
			}
			
				
		}
		
		if(gameObject.name == "lvl34")
		{
			if(PlayerPrefs.GetInt("Lock34") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
					
					lvl4.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star4A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level4", .25f);
				}
				
			}
			
				
		}
		
		
		// lvl35 release leads to Level5 and index 39; the index is always 34 plus the suffix of
		// the Level method.
		if(gameObject.name == "lvl35")
		{
			if(PlayerPrefs.GetInt("Lock35") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
					
					lvl5.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star5A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level5", .25f);
				}
				
			}
			
				
		}
		
		if(gameObject.name == "lvl36")
		{
			if(PlayerPrefs.GetInt("Lock36") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
					
					lvl6.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star6A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level6", .25f);
				}
				
			}
			
				
		}
		
		// lvl37 release leads to Level7 and index 41.
		if(gameObject.name == "lvl37")
		{
			if(PlayerPrefs.GetInt("Lock37") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
					
					lvl7.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star7A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level7", .25f);
				}
				
			}
			
				
		}
		
		if(gameObject.name == "lvl38")
		{
			if(PlayerPrefs.GetInt("Lock38") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
					
					lvl8.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star8A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level8", .25f);
				}
				
			}
			
				
		}
		
		
		// lvl39 release leads to Level9 and index 43.
		if(gameObject.name == "lvl39")
		{
			if(PlayerPrefs.GetInt("Lock39") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
					
					lvl9.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star9A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level9", .25f);
				}
				
			}
			
				
		}
		
		if(gameObject.name == "lvl40")
		{
			if(PlayerPrefs.GetInt("Lock40") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
					
					lvl10.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star10A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level10", .25f);
				}
				
			}
			
				
		}
		
		// lvl41 release leads to Level11 and index 45.
		if(gameObject.name == "lvl41")
		{
			if(PlayerPrefs.GetInt("Lock41") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
					
					lvl11.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star11A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level11", .25f);
				}
				
			}
			
				
		}
		
		if(gameObject.name == "lvl42")
		{
			if(PlayerPrefs.GetInt("Lock42") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
					
					lvl12.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star12A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level12", .25f);
				}
				
			}
			
				
		}
		
		// lvl43 release leads to Level13 and index 47.
		if(gameObject.name == "lvl43")
		{
			if(PlayerPrefs.GetInt("Lock43") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
					
					lvl13.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star13A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level13", .25f);
				}
				
			}
			
				
		}
		
		if(gameObject.name == "lvl44")
		{
			if(PlayerPrefs.GetInt("Lock44") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
					
					lvl14.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star14A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			Invoke("Level14", .25f);
				}
				
			}
			
				
		}
		
		// Last branch: lvl45 release restores lvl15 and its stars.
		if(gameObject.name == "lvl45")
		{
			if(PlayerPrefs.GetInt("Lock45") == 1)
			{
				if(Clicked){
					Clicked = false;
					
					lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
					
					lvl15.renderer.material.color = new Color32(255, 255, 255, 255);
					
					Star15A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15C.renderer.material.color = new Color32(255, 255, 255, 255);
			
			
			animFadeOUT.Play("FadeOUT");
			animLoadOUT.Play("LoadOUT");
			// Level15 loads index 49, the highest index this class loads.
			Invoke("Level15", .25f);
				}
				
			}
			
				
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Unity calls this when the pointer leaves this collider. Instead of checking its name, it
	/// scans all fifteen buttons for the grey press tint and acts only while this component's
	/// Clicked is true. The first grey button found is raised 0.1 and whitened, and Clicked is
	/// cleared, so the later checks in the same call skip and at most one button is restored per
	/// exit. Example: press lvl35 and drag off, and lvl5 is grey while lvl1 to lvl4 are not, so
	/// lvl5 is raised and the remaining checks fail on Clicked.
	/// </summary>
	void OnMouseExit()
	{
		// material.color is a Color, so the Color32 grey is converted to Color before the
		// comparison. It matches because OnMouseDown assigned this exact value.
		if(lvl1.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		// Both tests must pass: a grey button with Clicked false, or Clicked true with no grey
		// button, changes nothing.
		if(Clicked){
					Clicked = false;
		
		// Same +0.1 raise as on release, so the button returns to the height it had before the
		// press.
		lvl1.transform.position = new Vector3(lvl1.transform.position.x, lvl1.transform.position.y + 0.1f);
		
		lvl1.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star1A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star1C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		// Button two: the same test and reset for lvl2 and Star2A to Star2C.
		if(lvl2.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl2.transform.position = new Vector3(lvl2.transform.position.x, lvl2.transform.position.y + 0.1f);
		
		lvl2.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star2A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star2C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		if(lvl3.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl3.transform.position = new Vector3(lvl3.transform.position.x, lvl3.transform.position.y + 0.1f);
		
		lvl3.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star3A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star3C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		if(lvl4.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl4.transform.position = new Vector3(lvl4.transform.position.x, lvl4.transform.position.y + 0.1f);
		
		lvl4.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star4A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star4C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		if(lvl5.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl5.transform.position = new Vector3(lvl5.transform.position.x, lvl5.transform.position.y + 0.1f);
		
		lvl5.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star5A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star5C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		if(lvl6.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl6.transform.position = new Vector3(lvl6.transform.position.x, lvl6.transform.position.y + 0.1f);
		
		lvl6.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star6A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star6C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		// Button seven: reached with Clicked still true only if none of lvl1 to lvl6 was grey.
		if(lvl7.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl7.transform.position = new Vector3(lvl7.transform.position.x, lvl7.transform.position.y + 0.1f);
		
		lvl7.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star7A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star7C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		
		if(lvl8.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl8.transform.position = new Vector3(lvl8.transform.position.x, lvl8.transform.position.y + 0.1f);
		
		lvl8.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star8A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star8C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		
		if(lvl9.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl9.transform.position = new Vector3(lvl9.transform.position.x, lvl9.transform.position.y + 0.1f);
		
		lvl9.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star9A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star9C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		// Button ten: the same test and reset for lvl10 and its stars.
		if(lvl10.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl10.transform.position = new Vector3(lvl10.transform.position.x, lvl10.transform.position.y + 0.1f);
		
		lvl10.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star10A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star10C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		
		if(lvl11.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl11.transform.position = new Vector3(lvl11.transform.position.x, lvl11.transform.position.y + 0.1f);
		
		lvl11.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star11A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star11C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		
		if(lvl12.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl12.transform.position = new Vector3(lvl12.transform.position.x, lvl12.transform.position.y + 0.1f);
		
		lvl12.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star12A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star12C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		if(lvl13.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl13.transform.position = new Vector3(lvl13.transform.position.x, lvl13.transform.position.y + 0.1f);
		
		lvl13.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star13A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star13C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		if(lvl14.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl14.transform.position = new Vector3(lvl14.transform.position.x, lvl14.transform.position.y + 0.1f);
		
		lvl14.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star14A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star14C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
		// Last check. If Clicked was true on entry but no button is grey, Clicked stays true after
		// this method returns.
		if(lvl15.renderer.material.color == new Color32(150, 150, 150, 255))
		{
		if(Clicked){
					Clicked = false;
		
		lvl15.transform.position = new Vector3(lvl15.transform.position.x, lvl15.transform.position.y + 0.1f);
		
		lvl15.renderer.material.color = new Color32(255, 255, 255, 255);
		
		Star15A.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15B.renderer.material.color = new Color32(255, 255, 255, 255);
			Star15C.renderer.material.color = new Color32(255, 255, 255, 255);
		}
		}
		
		
	}
	
	
	//Unlock Levels
	
	void Lock2()
	{
		// Target of the delayed Invoke("Lock2") from Start. It writes Lock32 = 1, which opens the
		// lvl32 press gate and reaches animLock2 through Update.
		PlayerPrefs.SetInt("Lock32",1);
	}
	
	void Lock3()
	{
		// Writes Lock33; the same pattern holds throughout, with LockN writing Lock(30+N).
		PlayerPrefs.SetInt("Lock33",1);
	}
	
	void Lock4()
	{
		PlayerPrefs.SetInt("Lock34",1);
	}
	
	void Lock5()
	{
		PlayerPrefs.SetInt("Lock35",1);
	}
	
	void Lock6()
	{
		PlayerPrefs.SetInt("Lock36",1);
	}
	
	void Lock7()
	{
		PlayerPrefs.SetInt("Lock37",1);
	}
	
	void Lock8()
	{
		PlayerPrefs.SetInt("Lock38",1);
	}
	
	void Lock9()
	{
		PlayerPrefs.SetInt("Lock39",1);
	}
	
	void Lock10()
	{
		// Lock10 writes Lock40, the gate for the lvl40 button and a parameter of animLock10.
		PlayerPrefs.SetInt("Lock40",1);
	}
	
	void Lock11()
	{
		PlayerPrefs.SetInt("Lock41",1);
	}
	
	void Lock12()
	{
		PlayerPrefs.SetInt("Lock42",1);
	}
	
	void Lock13()
	{
		PlayerPrefs.SetInt("Lock43",1);
	}
	
	void Lock14()
	{
		PlayerPrefs.SetInt("Lock44",1);
	}
	
	void Lock15()
	{
		PlayerPrefs.SetInt("Lock45",1);
	}
	
	void Lock16()
	{
		// Lock16 writes Lock46, the key animLock16 reads; Start queues it when Stars45 > 0.
		PlayerPrefs.SetInt("Lock46",1);
	}
	
	void Level1()
	{
		// Application.LoadLevel takes a build index. LevelN uses 34 + N, so Level1 loads 35 and
		// Level15 loads 49, and reordering scenes in the build settings changes which scene each
		// button opens.
		Application.LoadLevel(35);
		// MenuMusic is set to 0 after the load request; the statement still runs within this same
		// method call.
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level2()
	{
		// Level2 loads index 36 and clears MenuMusic the same way.
		Application.LoadLevel(36);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level3()
	{
		Application.LoadLevel(37);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level4()
	{
		Application.LoadLevel(38);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level5()
	{
		Application.LoadLevel(39);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level6()
	{
		Application.LoadLevel(40);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level7()
	{
		Application.LoadLevel(41);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level8()
	{
		Application.LoadLevel(42);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level9()
	{
		Application.LoadLevel(43);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level10()
	{
		// Level10 loads index 44.
		Application.LoadLevel(44);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level11()
	{
		Application.LoadLevel(45);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level12()
	{
		Application.LoadLevel(46);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level13()
	{
		Application.LoadLevel(47);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level14()
	{
		Application.LoadLevel(48);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	void Level15()
	{
		// Level15 loads index 49, the last scene index used here.
		Application.LoadLevel(49);
		PlayerPrefs.SetInt("MenuMusic", 0);
	}
	
	
	

}
