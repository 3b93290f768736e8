/*
 * Picks and shows the opposing side when a match scene starts, based on how many tournament
 * matches have been played. Counts 0 to 2 are group games, and the opponent comes from a fixed
 * table keyed by GameConstants.TeamSelected, so teams 1 to 4 only meet each other and teams 5 to 8
 * likewise. Counts 3, 4 and 5 read the opponent from Intro_Screen.Semifinals, which
 * Intro_Screen.Finals fills when a team is selected. Each path activates one entry of
 * playingEleven and writes the name to Opposite.
 */
using UnityEngine;

public class OppositeEleven : MonoBehaviour
{
	/// <summary>
	/// Label that receives the opponent's name, spelled as in Semifinals and the group table, for
	/// example "Sri Lanka" with a space.
	/// </summary>
	public tk2dTextMesh Opposite;
		/// <summary>
		/// Static, so it keeps its value across scene loads; it is written only when India is the
		/// first semifinal opponent or Pakistan is team 1's opening group opponent, and stays
		/// unchanged on every other path.
		/// </summary>
		public static string LostTeam;
	/// <summary>
	/// MyTeam copies GameConstants.SelectedTeam at start; OtherTeam is set only on the group-stage
	/// path, so during knockout games it still holds the last group opponent.
	/// </summary>
	public static string MyTeam,OtherTeam;
	/// <summary>
	/// Needs eight entries ordered India, Pakistan, Sri Lanka, South Africa, New Zealand,
	/// Bangladesh, England, Australia, which is TeamSelected minus one; this class only activates
	/// entries and never deactivates them.
	/// </summary>
	public GameObject[] playingEleven;

	void Start ()
	{	MyTeam =GameConstants.SelectedTeam;
        // With three played, the opponent is the first name Finals added: the highest win count
        // among the other teams, with ties going to the name Finals checks first.
        if(GameConstants.MatchesPlayed == 3)
        {
            // These are separate ifs, but a string can equal only one name, so at most one eleven
            // is activated; a name that matches none leaves every eleven off and the label
            // unchanged.
            if (Intro_Screen.Semifinals[0] == "India")
            {
                playingEleven[0].SetActive(true);
                Opposite.text = "India";
                LostTeam = "India";
            }
            if (Intro_Screen.Semifinals[0] == "Pakistan")
            {
                playingEleven[1].SetActive(true);
                Opposite.text = "Pakistan";
            }
            if (Intro_Screen.Semifinals[0] == "Sri Lanka")
            {
                playingEleven[2].SetActive(true);
                Opposite.text = "Sri Lanka";
            }
            if (Intro_Screen.Semifinals[0] == "South Africa")
            {
                playingEleven[3].SetActive(true);
                Opposite.text = "South Africa";
            }
            if (Intro_Screen.Semifinals[0] == "New Zealand")
            {
                playingEleven[4].SetActive(true);
                Opposite.text = "New Zealand";
            }
            if (Intro_Screen.Semifinals[0] == "Bangladesh")
            {
                playingEleven[5].SetActive(true);
                Opposite.text = "Bangladesh";
            }
            if (Intro_Screen.Semifinals[0] == "England")
            {
                playingEleven[6].SetActive(true);
                Opposite.text = "England";
            }
            if (Intro_Screen.Semifinals[0] == "Australia")
            {
                playingEleven[7].SetActive(true);
                Opposite.text = "Australia";
            }
        }
        else if(GameConstants.MatchesPlayed == 4)
        {
            // Counts 4 and 5 both read the third semifinal slot, so Semifinals must hold at least
            // three names or the list indexer throws ArgumentOutOfRangeException.
            if (Intro_Screen.Semifinals[2] == "India")
            {
                playingEleven[0].SetActive(true);
                Opposite.text = "India";
            }
            if (Intro_Screen.Semifinals[2] == "Pakistan")
            {
                playingEleven[1].SetActive(true);
                Opposite.text = "Pakistan";
            }
            if (Intro_Screen.Semifinals[2] == "Sri Lanka")
            {
                playingEleven[2].SetActive(true);
                Opposite.text = "Sri Lanka";
            }
            if (Intro_Screen.Semifinals[2] == "South Africa")
            {
                playingEleven[3].SetActive(true);
                Opposite.text = "South Africa";
            }
            if (Intro_Screen.Semifinals[2] == "New Zealand")
            {
                playingEleven[4].SetActive(true);
                Opposite.text = "New Zealand";
            }
            if (Intro_Screen.Semifinals[2] == "Bangladesh")
            {
                playingEleven[5].SetActive(true);
                Opposite.text = "Bangladesh";
            }
            if (Intro_Screen.Semifinals[2] == "England")
            {
                playingEleven[6].SetActive(true);
                Opposite.text = "England";
            }
            if (Intro_Screen.Semifinals[2] == "Australia")
            {
                playingEleven[7].SetActive(true);
                Opposite.text = "Australia";
            }
        }
        else if (GameConstants.MatchesPlayed == 5)
        {
            if (Intro_Screen.Semifinals[2] == "India")
            {
                playingEleven[0].SetActive(true);
                Opposite.text = "India";
            }
            if (Intro_Screen.Semifinals[2] == "Pakistan")
            {
                playingEleven[1].SetActive(true);
                Opposite.text = "Pakistan";
            }
            if (Intro_Screen.Semifinals[2] == "Sri Lanka")
            {
                playingEleven[2].SetActive(true);
                Opposite.text = "Sri Lanka";
            }
            if (Intro_Screen.Semifinals[2] == "South Africa")
            {
                playingEleven[3].SetActive(true);
                Opposite.text = "South Africa";
            }
            if (Intro_Screen.Semifinals[2] == "New Zealand")
            {
                playingEleven[4].SetActive(true);
                Opposite.text = "New Zealand";
            }
            if (Intro_Screen.Semifinals[2] == "Bangladesh")
            {
                playingEleven[5].SetActive(true);
                Opposite.text = "Bangladesh";
            }
            if (Intro_Screen.Semifinals[2] == "England")
            {
                playingEleven[6].SetActive(true);
                Opposite.text = "England";
            }
            if (Intro_Screen.Semifinals[2] == "Australia")
            {
                playingEleven[7].SetActive(true);
                Opposite.text = "Australia";
            }
        }
        else
        {
            // Every other count, including values above five, lands here, but the fixed pairs
            // below only cover counts 0 to 2; for anything else no eleven is activated and the
            // label shows the previous OtherTeam.
            if (GameConstants.TeamSelected == 1)
            {
                // Example: India, team 1, meets Pakistan, then Sri Lanka, then South Africa as
                // MatchesPlayed goes 0, 1, 2, which activates playingEleven 1, 2 and 3.
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[1].SetActive(true);
                    OtherTeam = "Pakistan";
                    LostTeam = "Pakistan";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[2].SetActive(true);
                    OtherTeam = "Sri Lanka";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[3].SetActive(true);
                    OtherTeam = "South Africa";
                }

                // Set after the inner checks, so the label shows whichever opponent was picked, or
                // the stale static value if none matched.
                Opposite.text = OtherTeam;
            }
            if (GameConstants.TeamSelected == 2)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[0].SetActive(true);
                    OtherTeam = "India";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[3].SetActive(true);
                    OtherTeam = "South Africa";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[2].SetActive(true);
                    OtherTeam = "Sri Lanka";
                }
                Opposite.text = OtherTeam;

            }
            if (GameConstants.TeamSelected == 3)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[3].SetActive(true);
                    OtherTeam = "South Africa";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[0].SetActive(true);
                    OtherTeam = "India";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[1].SetActive(true);
                    OtherTeam = "Pakistan";
                }
                Opposite.text = OtherTeam;

            }
            if (GameConstants.TeamSelected == 4)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[2].SetActive(true);
                    OtherTeam = "Sri Lanka";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[1].SetActive(true);
                    OtherTeam = "Pakistan";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[0].SetActive(true);
                    OtherTeam = "India";
                }
                Opposite.text = OtherTeam;

            }
            // Teams 5 to 8 make up the second group; New Zealand meets Australia, England and
            // Bangladesh in that order, through indexes 7, 6 and 5.
            if (GameConstants.TeamSelected == 5)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[7].SetActive(true);
                    OtherTeam = "Australia";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[6].SetActive(true);
                    OtherTeam = "England";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[5].SetActive(true);
                    OtherTeam = "Bangladesh";
                }

                Opposite.text = OtherTeam;

            }
            if (GameConstants.TeamSelected == 6)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[6].SetActive(true);
                    OtherTeam = "England";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[7].SetActive(true);
                    OtherTeam = "Australia";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[4].SetActive(true);
                    OtherTeam = "New Zealand";
                }
                Opposite.text = OtherTeam;

            }
            if (GameConstants.TeamSelected == 7)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[5].SetActive(true);
                    OtherTeam = "Bangladesh";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[4].SetActive(true);
                    OtherTeam = "New Zealand";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[7].SetActive(true);
                    OtherTeam = "Australia";
                }
                Opposite.text = OtherTeam;

            }
            // Australia, team 8, plays New Zealand, Bangladesh, then England, so each team's three
            // group games are against its three group partners.
            if (GameConstants.TeamSelected == 8)
            {
                if (GameConstants.MatchesPlayed == 0)
                {
                    playingEleven[4].SetActive(true);
                    OtherTeam = "New Zealand";
                }
                if (GameConstants.MatchesPlayed == 1)
                {
                    playingEleven[5].SetActive(true);
                    OtherTeam = "Bangladesh";
                }
                if (GameConstants.MatchesPlayed == 2)
                {
                    playingEleven[6].SetActive(true);
                    OtherTeam = "England";
                }
                Opposite.text = OtherTeam;
            }
        }

    }
		/// <summary>
		/// Empty; all the work happens once in Start, so the opponent does not change if
		/// MatchesPlayed changes while this scene runs.
		/// </summary>
		void Update () {
	}
}
