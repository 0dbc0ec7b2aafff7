/*
 * Builds the tournament data that GameManager keeps in memory and loads saved progress and
 * settings from PlayerPrefs into its fields. setGameData works in four stages, in this order. It
 * seeds defaults on a fresh install, then fills the team, group, player, ground and fixture
 * collections from one of two built-in rosters chosen by UseZenravelCode. When ResetDataBase is
 * set inside the Unity editor, it wipes and reseeds PlayerPrefs, and finally it reads the group
 * table and saved values into fields. Every per-team collection is keyed by the exact team name
 * string, and player lists are '#'-separated strings with one field per player in squad order.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Appends to the collections rather than replacing them, so it expects them to start empty; a
	/// second call would try to add every team again.
	/// </summary>
	public void setGameData(){
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes this branch.
		// Setting FirstTime to 1 below stops it running again until the flag is cleared, as the
		// editor reset does.
		if (PlayerPrefs.GetInt("FirstTime")==0)
		{
			PlayerPrefs.SetString("WeeklyTournamentNo","1");
			// TotalCoinsEarned and Initial_coin are separate keys; the end of this method loads
			// Total_Coins from Initial_coin and TotalCoinsEarned into its own field.
			PlayerPrefs.SetInt("TotalCoinsEarned",1500);
			PlayerPrefs.SetInt("Initial_coin", 2000);
			// Total_level is only set in memory here, unlike the PlayerPrefs writes around it.
			Total_level=1;
			// Bat flags are stored as the strings "true" and "false", not as ints. The end of the
			// method reads them back with GetString into Bat0 to Bat2, so any writer must use the
			// same strings.
			PlayerPrefs.SetString("Bat0", "true");
			PlayerPrefs.SetString("Bat1", "false");
			PlayerPrefs.SetString("Bat2", "false");
			PlayerPrefs.SetInt("FirstTime", 1);
			PlayerPrefs.SetInt("QCoinsAdded",0);
			PlayerPrefs.SetInt("TCoinsAdded",0);
			PlayerPrefs.SetInt("HCoinsAdded",0);
		}
		else
		{

		}

		// These selection defaults are assigned on every call, whether or not this is a first run.
		BowlerIndex=0;
		BatsManIndex=2;
		selectOpener=true;

		// Color components are floats from 0 to 1; the later colors are written as byte values
		// over 255, so 219f/255f is about 0.859.
		myBlueColor=new Color(0.42f,0.9058f,0.9176f);
		myOrangeColor=new Color(0.96f, 0.51f, 0.149f);
		myYellowColor=new Color(219f/255f, 186f/255f, 51f/255f);
		myGrayColor=new Color(135f/255f,136f/255f,143f/255f);

		// UseZenravelCode picks one of two rosters: eight teams split four and four into Group_A
		// and Group_B, or ten teams split five and five. Both branches fill the same collections
		// with the same layout, so code reading them does not depend on which roster was chosen.
		if(UseZenravelCode)
		{


			TEAMS.Add("GUJARAT LIONS"); 
			TEAMS.Add("PUNE TEAM"); 
			TEAMS.Add("DELHI TEAM"); 
			TEAMS.Add("PANJAB XI TEAM"); 
			TEAMS.Add("KOLKATA RIDERS");
			TEAMS.Add("MUMBAI TEAM"); 
			TEAMS.Add("BANGALORE TEAM"); 
			TEAMS.Add("HYDERABAD TEAM");

			// Each squad string holds eleven '#'-separated names. The same index in BatsMan_Type,
			// Run_Rate, Bowler_Type, Bowler_Bowling_Type and Bowler_Average describes the same
			// player.
			Team.Add("GUJARAT LIONS", "S Raina (c)#R Jadeja#B McCullum#J Faulkner#D Bravo#A Finch#D Smith#D Karthik#D Kulkarni#P Kumar#M Patel");
			Team.Add("PUNE TEAM", "M Doni (c)#B Apajith#R Ashmin#R Bhasia#F Plemis#D Chamar#J Singha#I Paney#T Perena#S Bomand#A Bens");
			Team.Add("DELHI TEAM", "J Dunine (c)#K Ahmend#C Bratmaite#Qde Kolck#I Tashir#P Nedi#C Miliand#M Shwami#C Morhis#K Nayeer#R Panth");
			Team.Add("PANJAB XI TEAM", "D Millen (c)#S Mass#K Abolt#A Singha#A Japer#F Beardien#KC Calipaa#R Dawan#M Jonsum#G Makwel#A Paten");
			Team.Add("KOLKATA RIDERS", "G Gamhir (c)#J Hasings#J Holner#K Yadon#M Shanma#C Mundro#P Chamla#S Jacksum#C Lyman#M Morvel#Y Patan");
			Team.Add("MUMBAI TEAM", "R Shama (c)#J Bhumra#U Chan#M MClegam#H Pvanda#A Rayubu#L Simoms#T Soyute#C Anderbon#L Malinda#K Polarg");
			Team.Add("BANGALORE TEAM", "V Kohni (c)#A Nekim#Y Chamal#T Heaid#K Jadavo#M Singha#H Patvel#V Tolkas#D Waige#V Aearom#AB d Viliems");
			Team.Add("HYDERABAD TEAM", "S Dhaone (c)#T Baults#M Henriges#S Kaum#N Ojaha#L Raul#D Watner#Y Singha#A Redi#A Nehma#K Wiliamsum");

			// Group membership is stored by name string, so a name added here must match its TEAMS
			// entry and its Team key exactly.
			Group_A.Add("GUJARAT LIONS"); 
			Group_A.Add("PUNE TEAM"); 
			Group_A.Add("DELHI TEAM"); 
			Group_A.Add("PANJAB XI TEAM"); 

			Group_B.Add("KOLKATA RIDERS"); 
			Group_B.Add("MUMBAI TEAM"); 
			Group_B.Add("BANGALORE TEAM"); 
			Group_B.Add("HYDERABAD TEAM"); 

			// RH and LH are the only batting hand codes used, eleven per team, aligned with squad
			// order.
			BatsMan_Type.Add("GUJARAT LIONS", "LH#LH#RH#RH#RH#RH#RH#RH#RH#RH#RH");
			BatsMan_Type.Add("PUNE TEAM", "RH#RH#RH#RH#RH#RH#RH#RH#RH#RH#RH");
			BatsMan_Type.Add("DELHI TEAM", "LH#RH#RH#LH#RH#LH#LH#RH#RH#RH#LH");
			BatsMan_Type.Add("PANJAB XI TEAM", "LH#LH#RH#RH#RH#RH#RH#RH#LH#RH#LH");
			BatsMan_Type.Add("KOLKATA RIDERS", "LH#RH#RH#LH#LH#LH#LH#RH#RH#RH#RH");
			BatsMan_Type.Add("MUMBAI TEAM", "RH#RH#RH#LH#RH#RH#RH#RH#LH#RH#RH");
			BatsMan_Type.Add("BANGALORE TEAM", "RH#RH#RH#LH#RH#RH#RH#RH#RH#RH#RH");
			BatsMan_Type.Add("HYDERABAD TEAM", "LH#RH#RH#RH#RH#RH#LH#LH#RH#RH#RH");

			//Batsman
			Run_Rate.Add("GUJARAT LIONS", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			// Every team gets the same eleven numbers. Each field ends in a literal f that is part
			// of the string, not a C# float suffix, so whatever parses these has to remove it
			// first.
			Run_Rate.Add("PUNE TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("DELHI TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("PANJAB XI TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("KOLKATA RIDERS", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("MUMBAI TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("BANGALORE TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("HYDERABAD TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");

			//Bowler
			Bowler_Type.Add("GUJARAT LIONS", "Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			// Bowling arm is spelled "Right-Hand" or "Left-Hand", unlike the RH/LH codes used for
			// batting.
			Bowler_Type.Add("PUNE TEAM", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("DELHI TEAM", "Left-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("PANJAB XI TEAM", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("KOLKATA RIDERS", "Left-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Left-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("MUMBAI TEAM", "Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("BANGALORE TEAM", "Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("HYDERABAD TEAM", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand");

			// In this roster each player's style is one of "Spin", "Medium Fast" or "Fast".
			Bowler_Bowling_Type.Add("GUJARAT LIONS", "Spin#Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Medium Fast#Medium Fast#Medium Fast#Medium Fast#Medium Fast");
			Bowler_Bowling_Type.Add("PUNE TEAM", "Medium Fast#Spin#Spin#Medium Fast#Spin#Medium Fast#Medium Fast#Medium Fast#Medium Fast#Medium Fast#Medium Fast");
			Bowler_Bowling_Type.Add("DELHI TEAM", "Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Medium Fast");
			Bowler_Bowling_Type.Add("PANJAB XI TEAM", "Spin#Spin#Medium Fast#Medium Fast#Spin#Medium Fast#Spin#Medium Fast#Fast#Spin#Spin");
			Bowler_Bowling_Type.Add("KOLKATA RIDERS", "Spin#Medium Fast#Medium Fast#Spin#Spin#Medium Fast#Spin#Medium Fast#Spin#Fast#Spin");
			Bowler_Bowling_Type.Add("MUMBAI TEAM", "Spin#Medium Fast#Spin#Medium Fast#Medium Fast#Spin#Medium Fast#Medium Fast#Medium Fast#Fast#Medium Fast");
			Bowler_Bowling_Type.Add("BANGALORE TEAM", "Medium Fast#Medium Fast#Spin#Spin#Spin#Medium Fast#Medium Fast#Medium Fast#Medium Fast#Fast#Spin");
			Bowler_Bowling_Type.Add("HYDERABAD TEAM", "Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Medium Fast#Spin#Spin#Medium Fast#Medium Fast#Spin");

			// Same eleven values and trailing-f format as Run_Rate, repeated for every team.
			Bowler_Average.Add("GUJARAT LIONS", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("PUNE TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("DELHI TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("PANJAB XI TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("KOLKATA RIDERS", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("MUMBAI TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("BANGALORE TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("HYDERABAD TEAM", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");


			// Ground selection is set back to index 0 on every call, overwriting any saved
			// GroundIndex.
			PlayerPrefs.SetInt("GroundIndex",0);
			// GROUND holds the ground codes that appear inside Matches strings, and
			// GROUNDTODISPLAY at the same index holds the name shown for it. The two lists must
			// therefore keep the same length and order.
			GROUND.Add("BRIT OVAL"); 
			GROUND.Add("EDGBASTON"); 
			GROUND.Add("SWALEC"); 

			GROUNDTODISPLAY.Add("Feroz Shah Kotla Stadium"); 
			GROUNDTODISPLAY.Add("Mohali Stadium"); 
			GROUNDTODISPLAY.Add("Rajkot Stadium"); 

			// Each fixture string has six fields: three opponents from the same group, then three
			// ground codes matched by position. For example, GUJARAT LIONS meets DELHI TEAM at
			// SWALEC, PANJAB XI TEAM at BRIT OVAL and PUNE TEAM at EDGBASTON.
			Matches.Add("GUJARAT LIONS","DELHI TEAM#PANJAB XI TEAM#PUNE TEAM#SWALEC#BRIT OVAL#EDGBASTON");
			Matches.Add("PUNE TEAM","PANJAB XI TEAM#DELHI TEAM#GUJARAT LIONS#BRIT OVAL#EDGBASTON#EDGBASTON");
			Matches.Add("DELHI TEAM","GUJARAT LIONS#PUNE TEAM#PANJAB XI TEAM#SWALEC#EDGBASTON#SWALEC");
			Matches.Add("PANJAB XI TEAM","PUNE TEAM#GUJARAT LIONS#DELHI TEAM#BRIT OVAL#BRIT OVAL#SWALEC");
			Matches.Add("KOLKATA RIDERS","MUMBAI TEAM#BANGALORE TEAM#HYDERABAD TEAM#EDGBASTON#EDGBASTON#BRIT OVAL");
			Matches.Add("MUMBAI TEAM","KOLKATA RIDERS#HYDERABAD TEAM#BANGALORE TEAM#EDGBASTON#BRIT OVAL#SWALEC");
			Matches.Add("BANGALORE TEAM","HYDERABAD TEAM#KOLKATA RIDERS#MUMBAI TEAM#SWALEC#EDGBASTON#SWALEC");
			Matches.Add("HYDERABAD TEAM","BANGALORE TEAM#MUMBAI TEAM#KOLKATA RIDERS#SWALEC#BRIT OVAL#BRIT OVAL");



		}

		else
		{
			// This roster has ten teams, and its squad strings carry (WK) and (c) markers inside
			// the name text.
			TEAMS.Add("INDIA"); 
			TEAMS.Add("PAKISTAN"); 
			TEAMS.Add("AUSTRALIA"); 
			TEAMS.Add("NEW ZEALAND"); 
			TEAMS.Add("ZIMBABWE");
			TEAMS.Add("SRI LANKA"); 
			TEAMS.Add("SOUTH AFRICA"); 
			TEAMS.Add("WEST INDIES"); 
			TEAMS.Add("ENGLAND"); 
			TEAMS.Add("BANGLADESH");

			Team.Add("INDIA", "MS Doni (WK)(c)#S Dawan#R Shama#V Kohni#A Rane#Y Sing#S Raima#R Jadeda#H Pandaya#M Shami#H Sing");
			Team.Add("PAKISTAN", "S Aaflidi (c)#S Aaymad (WK)#K Mansoor#S Malaik#U Akaval#M Shami#M Hapeej#I Wajim#A Aleen#S Kan#W Riyag");
			Team.Add("AUSTRALIA", "S Smidh (c)#P Nemil(WK)#A Angar#J Hosdings#U Khaja#G Maxnel#A Taiy#A Finkch#M Marnsh#D Walner#S Watsom");
			Team.Add("NEW ZEALAND", "K Wilamson (c)#L Rontchi#T Bowlt#N McKalam#C Mundro#R Tellar#C Andersome#M McCleangam#A Minme#H Nikols#M Santmer");
			Team.Add("ZIMBABWE", "H Masakaja (c)#S Willims#T Chataran#W Masakaja#T Panyangala#P Mur#R Mutunambani(WK)#E Chigunmbhara#S Ranza#T Chesoro#D Tiripando");
			Team.Add("SRI LANKA", "L Maninga (c)#N Dicknella(WK)#A Matheos#D Chandival#T Dilsham#S Jaisurvya#M Siriwarhana#D Shamaka#K Chanmara#T Perala#S Senanaikhe");
			Team.Add("SOUTH AFRICA", "F Du Plensis (c)#Q De Ko(WK)#J Paul Duminee#D Millan#A Fangiso#D Wise#K Abortt#F Behardim#AB De Villiams#I Tahin#D Sten");
			Team.Add("WEST INDIES", "D Shyamin (c)#D Rambin(WK)#D Bavo#S Badrig#S Bain#A Flitchar#C Gaile#J Honder#A Russen#M Samuvels#J Tellar");
			Team.Add("ENGLAND", "E Mogan (c)#J Butlern(WK)#S Billins#L Doson#A Hawls#A Rashig#J Royet#R Toplet#D Weilaye#C Jorban#B Strokes");
			Team.Add("BANGLADESH", "M Motaga (c)#A Haider#M Raeem(WK)#A Sunmy#S Saykar#T Aymed#T Ikban#S Rayman#N Hosen#M Rayman#S Al Hasam");

			// Five teams sit in each group here, and each fixture string lists three opponents, so
			// every team meets three of its four group rivals.
			Group_B.Add("SRI LANKA"); 
			Group_B.Add("SOUTH AFRICA"); 
			Group_B.Add("WEST INDIES"); 
			Group_B.Add("ENGLAND"); 
			Group_B.Add("BANGLADESH"); 

			Group_A.Add("INDIA"); 
			Group_A.Add("PAKISTAN"); 
			Group_A.Add("AUSTRALIA"); 
			Group_A.Add("NEW ZEALAND"); 
			Group_A.Add("ZIMBABWE"); 


			BatsMan_Type.Add("INDIA", "RH#LH#RH#RH#RH#LH#LH#LH#RH#RH#RH");
			BatsMan_Type.Add("PAKISTAN", "RH#RH#RH#RH#RH#RH#RH#LH#RH#LH#RH");
			BatsMan_Type.Add("AUSTRALIA", "RH#RH#LH#RH#LH#RH#RH#RH#RH#LH#RH");
			BatsMan_Type.Add("NEW ZEALAND", "RH#RH#RH#RH#LH#RH#LH#LH#RH#LH#LH");
			BatsMan_Type.Add("ZIMBABWE", "RH#LH#RH#LH#RH#RH#RH#RH#RH#LH#RH");
			BatsMan_Type.Add("SRI LANKA", "RH#LH#RH#RH#RH#LH#LH#RH#RH#LH#RH");
			BatsMan_Type.Add("SOUTH AFRICA", "RH#LH#LH#LH#RH#RH#RH#RH#RH#RH#RH");
			BatsMan_Type.Add("WEST INDIES", "RH#RH#RH#RH#LH#RH#LH#RH#RH#RH#RH");
			BatsMan_Type.Add("ENGLAND", "LH#RH#RH#RH#RH#RH#RH#RH#LH#RH#LH");
			BatsMan_Type.Add("BANGLADESH", "RH#RH#RH#LH#LH#LH#LH#RH#RH#LH#LH");

			//Batsman
			Run_Rate.Add("INDIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("PAKISTAN", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("AUSTRALIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("NEW ZEALAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("ZIMBABWE", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("SRI LANKA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("SOUTH AFRICA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("WEST INDIES", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("ENGLAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Run_Rate.Add("BANGLADESH", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");

			//Bowler
			Bowler_Type.Add("INDIA", "Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("PAKISTAN", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Left-Hand");
			Bowler_Type.Add("AUSTRALIA", "Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("NEW ZEALAND", "Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Right-Hand#Left-Hand");
			Bowler_Type.Add("ZIMBABWE", "Right-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand");
			Bowler_Type.Add("SRI LANKA", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("SOUTH AFRICA", "Right-Hand#Right-Hand#Left-Hand#Left-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("WEST INDIES", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("ENGLAND", "Left-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Right-Hand");
			Bowler_Type.Add("BANGLADESH", "Right-Hand#Left-Hand#Left-Hand#Left-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Left-Hand#Left-Hand");

			// This roster adds "NO" as a fourth style beside Spin, Medium Fast and Fast, so code
			// comparing these strings has to allow for it.
			Bowler_Bowling_Type.Add("INDIA", "NO#Spin#Spin#Medium Fast#Medium Fast#Spin#Spin#Spin#Medium Fast#Medium Fast#Spin");
			Bowler_Bowling_Type.Add("PAKISTAN", "Spin#NO#Spin#Spin#NO#Fast#Spin#Spin#Medium Fast#Spin#Medium Fast");
			Bowler_Bowling_Type.Add("AUSTRALIA", "Spin#NO#Spin#Medium Fast#Medium Fast#Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Medium Fast");
			Bowler_Bowling_Type.Add("NEW ZEALAND", "Spin#NO#Medium Fast#Spin#Medium Fast#Medium Fast#Medium Fast#Medium Fast#Fast#Spin#Spin");
			Bowler_Bowling_Type.Add("ZIMBABWE", "Medium Fast#Spin#Medium Fast#Spin#Medium Fast#Spin#NO#Medium Fast#Spin#Medium Fast#Medium Fast");
			Bowler_Bowling_Type.Add("SRI LANKA", "Fast#NO#Medium Fast#Spin#Spin#Spin#Spin#Medium Fast#Medium Fast#Medium Fast#Spin");
			Bowler_Bowling_Type.Add("SOUTH AFRICA", "Spin#NO#Spin#Spin#Spin#Medium Fast#Spin#Medium Fast#Medium Fast#Spin#Fast");
			Bowler_Bowling_Type.Add("WEST INDIES", "Medium Fast#NO#Medium Fast#Spin#Spin#Medium Fast#Spin#Medium Fast#Fast#Spin#Medium Fast");
			Bowler_Bowling_Type.Add("ENGLAND", "Medium Fast#NO#NO#Spin#Spin#Spin#NO#Medium Fast#Medium Fast#Medium Fast#Medium Fast");
			Bowler_Bowling_Type.Add("BANGLADESH", "Medium Fast#Medium Fast#NO#Spin#Medium Fast#Medium Fast#NO#Spin#Spin#Medium Fast#Spin");

			Bowler_Average.Add("INDIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("PAKISTAN", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("AUSTRALIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("NEW ZEALAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("ZIMBABWE", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("SRI LANKA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("SOUTH AFRICA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("WEST INDIES", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("ENGLAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
			Bowler_Average.Add("BANGLADESH", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");

			PlayerPrefs.SetInt("GroundIndex",0);
			GROUND.Add("BRIT OVAL"); 
			GROUND.Add("EDGBASTON"); 
			GROUND.Add("SWALEC"); 

			// The display names differ from the other roster while the GROUND codes stay the same,
			// so Matches strings still resolve against GROUND.
			GROUNDTODISPLAY.Add("Feroz Shah Kotla, Delhi"); 
			GROUNDTODISPLAY.Add("Eden Garden, Kolkatta"); 
			GROUNDTODISPLAY.Add("Wankhede Stadium, Mumbai"); 

			// Every fixture in this roster names BRIT OVAL for all three matches.
			Matches.Add("INDIA","NEW ZEALAND#ZIMBABWE#PAKISTAN#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("PAKISTAN","ZIMBABWE#AUSTRALIA#INDIA#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("AUSTRALIA","NEW ZEALAND#PAKISTAN#ZIMBABWE#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("NEW ZEALAND","INDIA#AUSTRALIA#PAKISTAN#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("ZIMBABWE","PAKISTAN#AUSTRALIA#INDIA#BRIT OVAL#BRIT OVAL#BRIT OVAL");


			Matches.Add("SRI LANKA","BANGLADESH#ENGLAND#WEST INDIES#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("SOUTH AFRICA","WEST INDIES#ENGLAND#BANGLADESH#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("WEST INDIES","ENGLAND#SOUTH AFRICA#SRI LANKA#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("ENGLAND","WEST INDIES#SOUTH AFRICA#BANGLADESH#BRIT OVAL#BRIT OVAL#BRIT OVAL");
			Matches.Add("BANGLADESH","SRI LANKA#SOUTH AFRICA#WEST INDIES#BRIT OVAL#BRIT OVAL#BRIT OVAL");

		}
		// Application.isEditor limits the reset to play inside the Unity editor, so a build never
		// wipes saved data here even with ResetDataBase set. DeleteAll clears every key, including
		// those the first-run branch seeded, and the lines after it write back only the listed
		// defaults.
		if(ResetDataBase&&Application.isEditor){
			PlayerPrefs.DeleteAll();

			PlayerPrefs.SetInt("SPRING BAT", 0);
			PlayerPrefs.SetInt("VAMPIRE BATSMAN", 0);
			PlayerPrefs.SetInt("BAT MAD UMPIRE", 0);
			PlayerPrefs.SetInt("FIRE BALL", 0);
			PlayerPrefs.SetInt("SPEED BALL", 0);
			PlayerPrefs.SetInt("BALL MAD UMPIRE", 0);

			// Tournament progress goes back to the start, so the reads further down see index 0
			// and no wins. isPlayerInGroupA is not rewritten, but after DeleteAll its missing key
			// reads as 0.
			PlayerPrefs.SetInt("TournamentplayerTeamIndex",0);
			PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen",0);
			PlayerPrefs.SetInt("playerTournamentRoundIndex",0);
			PlayerPrefs.SetInt("playerTournamentWinCount",0);
			// Each AchievementIcons entry doubles as a PlayerPrefs key, so changing an icon string
			// changes which saved value it refers to.
			for (int i=0; i<AchievementIcons.Length; i++) {
				PlayerPrefs.SetInt(AchievementIcons[i], 0);
			}

			// Only the first entry of each Subchallenge array is set to 1; every other entry stays
			// absent after DeleteAll and reads as 0.
			PlayerPrefs.SetInt(Subchallenge_1_ChallengeNo[0],1);
			PlayerPrefs.SetInt(Subchallenge_2_ChallengeNo[0],1);
			PlayerPrefs.SetInt(Subchallenge_3_ChallengeNo[0],1);
			PlayerPrefs.SetInt(Subchallenge_4_ChallengeNo[0],1);
			// The reset leaves TotalCoinsEarned at 0, while the first-run branch seeds it at 1500.
			PlayerPrefs.SetInt("TotalCoinsEarned",0);

			// ResetGroupsPointTable runs before saveGroupTable, and getGroupTableData below runs
			// after both. After a reset, the group table is therefore read back from whatever
			// these two calls leave.
			ResetGroupsPointTable();
			saveGroupTable();
			PlayerPrefs.SetInt("showBowlingTutorial", 0);
			PlayerPrefs.SetInt("showBattingtutorial", 0);
			PlayerPrefs.SetInt("showFunModeTutorial", 0);
			PlayerPrefs.SetInt("no_oldMatchRuns", 0);
			PlayerPrefs.SetInt("no_oldFunBallPlayed", 0);
			PlayerPrefs.SetInt("cameraCount", 0);
			PlayerPrefs.SetInt("controlCount", 0);
			// Clearing FirstTime makes the first-run branch run again on the next call; in this
			// call that branch has already been decided. Until then, WeeklyTournamentNo and
			// QCoinsAdded stay absent.
			PlayerPrefs.SetInt("FirstTime",0);
			PlayerPrefs.SetInt("Initial_coin", 2000);
			PlayerPrefs.SetInt("PowerUp",0);
			PlayerPrefs.SetInt("Total_Runs", 0);
			PlayerPrefs.SetInt("Match_Runs", 0);
			PlayerPrefs.SetInt("FirstTimeSplash", 0);
			PlayerPrefs.SetInt("FirstTimeHITMode", 0);
			Total_level=1;
			PlayerPrefs.SetString("Bat0", "true");
			PlayerPrefs.SetString("Bat1", "false");
			PlayerPrefs.SetString("Bat2", "false");

			PlayerPrefs.SetInt("WTotal_PowerUp",0);
		}

		// Runs on every call, after the team collections are filled and after any reset.
		getGroupTableData();

		// These fields are read after the optional reset, so when the reset ran they hold its
		// values.
		TournamentplayerTeamIndex = PlayerPrefs.GetInt("TournamentplayerTeamIndex");
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		// A stored 0 or a missing key makes isPlayerInGroupA true; any other value makes it false.
		isPlayerInGroupA = PlayerPrefs.GetInt("isPlayerInGroupA")==0?true:false;
		playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");
		TotalCoinsEarned=PlayerPrefs.GetInt("TotalCoinsEarned");

		// On screens wider than 1024 pixels, the touch area keeps its 700,244 origin but scales
		// its size from a 960 by 640 reference. At 1280 by 800, for example, it becomes
		// 570*1280/960 = 760 wide and 410*800/640 = 512.5 high. Narrower screens get a fixed 570
		// by 410 area at 306,122.
		if(Screen.width>1024)
		{
			touchZone = new Rect(700,244,(570*Screen.width/960f),(410*Screen.height/640f));
		}else{
			touchZone = new Rect(306,122,570,410);
		}

		// Writes the key only when it is absent; GetInt below returns 0 for a missing key either
		// way.
		if(!PlayerPrefs.HasKey("controlCount")){
			PlayerPrefs.SetInt("controlCount", 0);
		}

		if(PlayerPrefs.GetInt("cameraCount")<0){
		}

		// cameraCount is the field's current value and is not read from PlayerPrefs here;
		// isBackview is true for any nonzero count.
		tempCameraCount=cameraCount;
		isBackview=cameraCount==0?false:true;
		controlCount = PlayerPrefs.GetInt("controlCount");
		// The stored flags are inverted on load: a stored 0 or missing soundON gives soundCount 1,
		// and any other value gives 0. commentaryCount follows the same rule with commentaryON.
		soundCount = PlayerPrefs.GetInt("soundON")==0?1:0;
		commentraryCount = PlayerPrefs.GetInt("commentaryON")==0?1:0;
		// Total_Coins comes from Initial_coin, the key seeded with 2000 both on first run and on
		// reset.
		Total_Coins= PlayerPrefs.GetInt("Initial_coin");
		Total_Runs= PlayerPrefs.GetInt("Total_Runs");
		Match_Runs= PlayerPrefs.GetInt("Match_Runs");
		// Bat0 to Bat2 come back as the strings written earlier, such as "true" for the first bat
		// after seeding.
		Bat0= PlayerPrefs.GetString("Bat0");
		Bat1= PlayerPrefs.GetString("Bat1");
		Bat2= PlayerPrefs.GetString("Bat2"); 
		// Weekly_Tournament_TotalRuns is neither seeded nor reset in this method, so a missing key
		// reads as 0.
		Weekly_Tournament_TotalRuns=PlayerPrefs.GetInt("Weekly_Tournament_TotalRuns");
	}
}
