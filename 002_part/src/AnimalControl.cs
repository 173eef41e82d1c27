/*
 * Drives one huntable animal through a string state of "idle", "running" and "death". FixedUpdate
 * checks the distance to Target against two ranges set for each animal. When the player comes
 * close, it picks a waypoint path with ChoosePath and sends "SetPath", "StartMove" and "Stop" to a
 * movement component on the same object. A bullet collision or BulletHit sets "death", and
 * BulletHit also updates the shared AmmoCount statistics. The body is removed by KillAnimal when
 * the death timer ends, when its skin is picked up, or when it idles far away on auto-respawn
 * levels, and SpawnPoints is told each time.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[System.Serializable]
public class AnimalControl : MonoBehaviour{
	public Transform Target;
	private float LongRange=70f;
	private float ShortRange=60f;
	public Transform bloodPrefab;
	public string AnimalState="idle";
	public string currentPath=string.Empty;
	public GameObject[] PathName;
	public bool ShootRunning;
	public Vector3 PosDuringShoot;
	public GameObject coinprefab;
	public bool AutoRespawn;
	
	/// <summary>
	/// Seconds a dead animal stays before KillAnimal removes it. It only counts down in the "death"
	/// state.
	/// </summary>
	private float timer=45;
	/// <summary>
	/// animmTime and CurrentAnimation alternate a rabbit's idle clips: "idle1" for 9 seconds, then
	/// "idle2" for 4.
	/// </summary>
	private float animmTime=9;
	private int CurrentAnimation=1;
	public virtual void Awake(){
		if (Target==null){
			// Falls back to the object named "mobile FPS", so the range checks have a target when
			// none is assigned in the inspector.
			Target=GameObject.Find("mobile FPS").transform;
		}
	}
	public virtual void TogleAnimation(){
		animmTime-=Time.deltaTime;
		if (animmTime<0){
			if (CurrentAnimation==1){
				CurrentAnimation=2;
				if (gameObject.name=="rabbit(Clone)") {
					animation.Play("idle2");
				}
				animmTime=4;
				
			}else if (CurrentAnimation==2){
				CurrentAnimation=1;
				if (gameObject.name=="rabbit(Clone)") {
					animation.Play("idle1");
				}
				animmTime=9;
			}
		}
	}
	public virtual void Start(){
		// Integer Random.Range excludes its maximum, so the ranges are 70–84 and 50–64, or 60–74
		// and 40–54 for rabbits.
		LongRange=UnityEngine.Random.Range(70,85);
		ShortRange=UnityEngine.Random.Range(50,65);
		// Only on these two levels can an idle animal far from the player be removed so that it
		// respawns.
		if ((Application.loadedLevelName.Equals("savanna") || Application.loadedLevelName.Equals("river"))) {
			AutoRespawn=true;
		}else{
			AutoRespawn=false;
		}
		if (gameObject.name=="rabbit(Clone)") {
			LongRange=UnityEngine.Random.Range(60,75);
			ShortRange=UnityEngine.Random.Range(40,55);
		}
		ShootRunning=false;
		// Paths are gathered once here, so getCloserPaths only sees paths tagged "Path" at Start.
		PathName=GameObject.FindGameObjectsWithTag("Path");
	}
	public virtual void Update(){
		if (AnimalState=="idle" && gameObject.name=="rabbit(Clone)") {
			TogleAnimation();
		}
		if (AnimalState=="death") {
			timer-=Time.deltaTime;
		}
		if (timer<=0) {
			KillAnimal();
		}
	}
	public virtual void FleeFromShoot(){
		if (AnimalState=="death") {
			return;
		}
		ChoosePath();
		AnimalState="running";
		gameObject.SendMessage("StartMove");
		// PosDuringShoot marks where the flight began. FixedUpdate ends a shot-triggered run once
		// the animal is more than ShortRange from this point.
		PosDuringShoot=gameObject.transform.position;
		ShootRunning=true;
	}
	public virtual void FixedUpdate(){
		// Inside LongRange, the animal does one of three things. It starts fleeing if it is inside
		// ShortRange and not yet running. It picks a new path if it has reached the end of its
		// current one. Otherwise it turns toward the player.
		if ((Target && inRannge(0) && AnimalState!="death")) {
			if ((Target && inRannge(1) && AnimalState!="running")) {
				ChoosePath();
				AnimalState="running";
				gameObject.SendMessage("StartMove");
			}else{
				GameObject WaypointO=GameObject.Find(currentPath);
				// The distance must be exactly zero, so the end only counts when the mover places
				// the animal precisely on the "WaypointEnd" child.
				if (AnimalState=="running" && WaypointO && Vector3.Distance(transform.position,WaypointO.transform.Find("WaypointEnd").position)==0) {
					ChoosePath();
				}else{
					Quaternion rotation=Quaternion.LookRotation(Target.position - transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, (Time.deltaTime * 2f));
				}
			}
		}else if ((Target && !inRannge(0) && AnimalState!="death") && AnimalState!="idle" && !ShootRunning) {
			AnimalState="idle";
			gameObject.SendMessage("Stop");
		}else if ((Target && !(Vector3.Distance(transform.position,PosDuringShoot)<=ShortRange) && AnimalState!="death") && AnimalState!="idle" && ShootRunning) {
			AnimalState="idle";
			gameObject.SendMessage("Stop");
			ShootRunning=false;
		}else if (((AutoRespawn && Target) && AnimalState=="idle") && !(Vector3.Distance(transform.position,Target.position)<=220)) {
			KillAnimal();
		}
	}
	public virtual void KillAnimal(){
		// Destroy takes effect at the end of the frame, so the message below is still sent. It
		// passes the object name, such as "rabbit(Clone)".
		UnityEngine.Object.Destroy(gameObject);
		GameObject.Find("SpawnPoints").SendMessage("AnimalKilled",this.name);
	}
	/// <summary>
	/// Returns the three paths whose start is nearest the animal, closest first. With fewer than
	/// three paths the furthest of them fills the remaining slots; with none all are null.
	/// </summary>
	public virtual GameObject[] getCloserPaths(){
		GameObject[] CalcPos=new GameObject[3];
		UnityScript.Lang.Array DistanceFromAnimal=new UnityScript.Lang.Array();
		for(int Waypoint=0; Waypoint<PathName.Length; Waypoint++)
		{
			DistanceFromAnimal[Waypoint]=Vector3.Distance(PathName[Waypoint].transform.position,transform.position);
		}
		// Sorted distances are matched back to paths by exact equality. If two paths are equally
		// far, the later one in PathName fills both slots.
		DistanceFromAnimal.sort();
		for(int j=0; j<3; j++)
		{
			for(int k=0; k<PathName.Length; k++)
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(DistanceFromAnimal[Math.Min(j,PathName.Length - 1)],Vector3.Distance(PathName[k].transform.position,transform.position))) {
					CalcPos[j]=PathName[k];
				}
			}
		}
		return CalcPos;
	}
	public virtual void ChoosePath(){
		UnityScript.Lang.Array DistanceFromTarget=new UnityScript.Lang.Array();
		UnityScript.Lang.Array Range01=new UnityScript.Lang.Array();
		GameObject[] CPaths=getCloserPaths();
		GameObject Path1=CPaths[0];
		GameObject Path2=CPaths[1];
		GameObject Path3=CPaths[2];
		int l;
		int sd;
		int xd;
		// Nothing is chosen unless one of the three nearest path starts lies within 30 units. The
		// callers still set "running" in that case.
		if (Path1 && ((Vector3.Distance(Path1.transform.position,transform.position)<=30) || (Vector3.Distance(Path2.transform.position,transform.position)<=30)||(Vector3.Distance(Path3.transform.position,transform.position)<=30))) {
			// Each path is scored by the player's distance to its start plus the distance to its
			// "WaypointEnd". A higher score means the path lies further from the player.
			DistanceFromTarget[0]=(Vector3.Distance(Target.position,CPaths[0].transform.position) + Vector3.Distance(Target.position,CPaths[0].transform.FindChild("WaypointEnd").position));
			DistanceFromTarget[1]=(Vector3.Distance(Target.position,CPaths[1].transform.position) + Vector3.Distance(Target.position,CPaths[1].transform.FindChild("WaypointEnd").position));
			DistanceFromTarget[2]=(Vector3.Distance(Target.position,CPaths[2].transform.position) + Vector3.Distance(Target.position,CPaths[2].transform.FindChild("WaypointEnd").position));
			DistanceFromTarget.Sort();
			for(l=0; l<3; l++)
			{
				for(int M=0; M<3; M++)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(DistanceFromTarget[l],(Vector3.Distance(Target.position,CPaths[M].transform.position) + Vector3.Distance(Target.position,CPaths[M].transform.FindChild("WaypointEnd").position)))) {
						Range01[l]=M;
					}
				}
			}
			// Range01 maps each rank to an index in CPaths. Path1 gets the highest score, Path2
			// the middle one and Path3 the lowest.
			Path1=CPaths[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Range01[2])];
			Path2=CPaths[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Range01[1])];
			Path3=CPaths[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Range01[0])];
			// Scores are compared as integers. With 100, 80 and 50, dfp13 = 50 > 20 and dfp23 = 30
			// > 16, so Path1 or Path2 is picked at random (Range(0,2) gives 0 or 1). With 100, 55
			// and 50, dfp23 = 5 is not above 11.
			l=Boo.Lang.Runtime.RuntimeServices.UnboxInt32(DistanceFromTarget[2]);
			sd=Boo.Lang.Runtime.RuntimeServices.UnboxInt32(DistanceFromTarget[1]);
			xd=Boo.Lang.Runtime.RuntimeServices.UnboxInt32(DistanceFromTarget[0]);
			int dfp13=l - xd;
			int dfp23=sd - xd;
			if ((dfp13>(l / 5) && dfp23>(sd / 5))) {
				int branch=UnityEngine.Random.Range(0,2);
				if (branch==0) {
					gameObject.SendMessage("SetPath",WaypointManager.Paths[Path1.name]);
					currentPath=Path1.name;
				}else if(branch==1){
					gameObject.SendMessage("SetPath",WaypointManager.Paths[Path2.name]);
					currentPath=Path2.name;
				}
			}else if (Vector3.Distance(Target.position,Path1.transform.position)>Vector3.Distance(Target.position,Path2.transform.position)) {
				gameObject.SendMessage("SetPath",WaypointManager.Paths[Path1.name]);
				currentPath=Path1.name;
			}else{
				gameObject.SendMessage("SetPath",WaypointManager.Paths[Path2.name]);
				currentPath=Path2.name;
			}
		}
		return;
	}
	public virtual bool inRannge(object RangeMode){
		float MixRannge=0;
		// Mode 0 uses LongRange and mode 1 uses ShortRange. Any other value leaves the range at 0,
		// which holds only at the target's exact position.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RangeMode,0)) {
			MixRannge=LongRange;
		}else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RangeMode,1)) {
			MixRannge=ShortRange;
		}
		return Vector3.Distance(transform.position,Target.position)<=MixRannge;
	}
	public virtual void OnCollisionEnter(Collision theCollision){
		// A bullet collision kills without the statistics and rewards that BulletHit applies.
		// Later hits only spawn blood.
		if (theCollision.gameObject.tag=="bullet" && AnimalState!="death") {
			AnimalState="death";
			gameObject.SendMessage("Stop");
			Instantiate(bloodPrefab,transform.position,Quaternion.identity);
			animation.Play("death",PlayMode.StopAll);
		}else if ((theCollision.gameObject.tag=="bullet" && AnimalState=="death")) {
			Instantiate(bloodPrefab,transform.position,Quaternion.identity);
		}
	}
	public virtual void PickUp_Animal(object id){
		// The id must be this object's own instance ID and the animal must be dead, so touching a
		// live animal yields nothing.
		if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id,gameObject.GetInstanceID()) && AnimalState=="death")) {
			if (gameObject.name=="rabbit(Clone)") {
				// For example, a rabbit gives 2 skins, plus 2 more with the double-skin power, for
				// 4 in all.
				Ammo_Pickup.SKINS=Ammo_Pickup.SKINS + 2;
			}else{
				Ammo_Pickup.SKINS++;
			}
			if (Ammo_Pickup.DoubleSkin_PWR) {
				Ammo_Pickup.SKINS=Ammo_Pickup.SKINS + 2;
			}else if ((Ammo_Pickup.DoubleSkin_PWR && gameObject.name=="rabbit(Clone)")) {
				Ammo_Pickup.SKINS=Ammo_Pickup.SKINS + 5;
			}
			GameObject.Find("g_SkinsText").GetComponent<GUIText>().text=Ammo_Pickup.SKINS.ToString();
			if (cGameData.cCurentMode=="TimeAttack") {
				// Time attack adds 50 to the ammo number. The number is parsed from the HUD text
				// and written back to it.
				int g_TA_Bullets=UnityBuiltins.parseInt(GameObject.Find("g_AmmoText").GetComponent<GUIText>().text);
				GameObject.Find("g_AmmoText").GetComponent<GUIText>().text=(g_TA_Bullets + 50).ToString();
			}
			KillAnimal();
		}
	}
	public virtual void BulletHit(int BulletCount){
		if (AnimalState!="death") {
			AnimalState="death";
			gameObject.SendMessage("Stop");
			Instantiate(bloodPrefab,transform.position,Quaternion.identity);
			if (gameObject.name=="bison(Clone)") {
				animation.CrossFade("death",0.2f);
			}else{
				animation.Play("death",PlayMode.StopAll);
			}
			coinprefab.SetActive(true);
			AmmoCount.AnimalsKilled+=1;
			float Distance=Vector3.Distance(transform.position,Target.position);
			// The distance is stored truncated: a kill at 50.7 after a record of 50 stores 50
			// again.
			if (AmmoCount.LongestDistanceKill<Distance) {
				AmmoCount.LongestDistanceKill=(int)Distance;
			}
			// BulletCount is the number of shots the kill took. A one-shot kill unlocks the
			// accuracy achievement.
			if (BulletCount==1) {
				GameObject.Find("Highscores").SendMessage("ach_UnlockAccuricy");
			}
			if (gameObject.name=="rabbit(Clone)") {
				GameObject.Find("Highscores").SendMessage("ach_UnlockRabit");
			}
			GameObject.Find("Highscores").SendMessage("ach_UnlockHunterLevel");
			if (cGameData.cCurentMode=="TimeAttack") {
				// This is integer division: 3 bullets give 100/3 = 33, doubled to 66 for a rabbit,
				// and added to the HUD ammo number.
				float AddBullets=(100/BulletCount);
				if (gameObject.name=="rabbit(Clone)") {
					AddBullets=AddBullets * 2;
				}
				int g_TA_Bullets=UnityBuiltins.parseInt(GameObject.Find("g_AmmoText").GetComponent<GUIText>().text);
				GameObject.Find("g_AmmoText").GetComponent<GUIText>().text=(g_TA_Bullets + AddBullets).ToString();
			}
			Target.SendMessage("ResetTA_Bullets");
		}else if (AnimalState=="death") {
			Instantiate(bloodPrefab,transform.position,Quaternion.identity);
		}
	}
	public virtual GameObject FindClosestAnimal(GameObject SpawnP){
		// Compares squared distances to avoid square roots. A strict less-than keeps the first of
		// equally close animals. Returns null when no object is tagged "animal".
		GameObject[] gos=GameObject.FindGameObjectsWithTag("animal");
		GameObject closest=null;
		float distance=float.PositiveInfinity;
		Vector3 position=SpawnP.transform.position;
		foreach(GameObject animal in gos)
		{
			Vector3 diff=animal.transform.position - position;
			float curDistance=diff.sqrMagnitude;
			if (!(curDistance>=distance)) {
				closest=animal;
				distance=curDistance;
			}
		}
		return closest;
	}
}
