/*
 * Spawns falling letters one at a time so that, in order, they spell a word picked from
 * TouchInput's word lists. Update counts time and, once the current delay has passed, picks one of
 * four spawn points, takes the next character of the current word or picks a new word, and
 * instantiates the matching letter prefab. The word length and the level number follow
 * TouchInput.curScore. Each time the level changes, a level message is shown and the spawn delay
 * shrinks, so letters come faster as the score rises.
 */
using UnityEngine;

public class Instantiate_Alphabet : MonoBehaviour
{
    /// <summary>
    /// Prefab holding a GUIText; an instance is created with "Level N" each time the level changes.
    /// </summary>
    public Transform prefab_ShowCurLevelMsg;
    /// <summary>
    /// The four spawn positions; one is picked at random for each letter.
    /// </summary>
    public Transform InstPoint1;
    public Transform InstPoint2;
    public Transform InstPoint3;
    public Transform InstPoint4;

    /// <summary>
    /// One prefab per uppercase letter, picked by the character switch in Update.
    /// </summary>
    public Transform chr_A; public Transform chr_B; public Transform chr_C; public Transform chr_D; public Transform chr_E; public Transform chr_F; public Transform chr_G; public Transform chr_H; public Transform chr_I; public Transform chr_J; public Transform chr_K; public Transform chr_L; public Transform chr_M;
    public Transform chr_N; public Transform chr_O; public Transform chr_P; public Transform chr_Q; public Transform chr_R; public Transform chr_S; public Transform chr_T; public Transform chr_U; public Transform chr_V; public Transform chr_W; public Transform chr_X; public Transform chr_Y; public Transform chr_Z;

    Transform currentInstPoint;
    Transform currentAlphabet;

    //Change current word everytimes
    string curWord;

    //takeout one letter from the word
    char curChar;
    /// <summary>
    /// Position of the next character in curWord; once it reaches the word's length, a new word is
    /// chosen.
    /// </summary>
    int curChar_index;

    //Next two var is to intiate Level Text
    int curLevel; int oldLevel;
    /// <summary>
    /// Seconds between spawns; it starts at 3.5 and drops by 0.25 at each new level above 1.
    /// </summary>
    float alphabetInstDelay;

    /// <summary>
    /// Seconds since the last spawn, counted in scaled time.
    /// </summary>
    float time;

    // Use this for initialization
    void Start()
    {
        // Starting at 3 against a 3.5 delay makes the first letter appear about half a second
        // after start.
        time = 3;
        curChar_index = 0;
        // An empty word makes the first spawn take the word-selection branch at once.
        curWord = string.Empty;

        curLevel = 1;

        // Because oldLevel starts different from curLevel, the "Level 1" message is shown on the
        // first spawn.
        oldLevel = 0;

        alphabetInstDelay = 3.5f;
    }

    // Update is called once per frame
    void Update()
    {
        if (time > alphabetInstDelay)
        {
            // The integer Random.Range excludes its upper bound, so this yields 1 to 4 and every
            // case below is reachable.
            int randomPoint = Random.Range(1, 5);
            switch (randomPoint)
            {
                case 1:
                    currentInstPoint = InstPoint1;
                    break;
                case 2:
                    currentInstPoint = InstPoint2;
                    break;
                case 3:
                    currentInstPoint = InstPoint3;
                    break;
                case 4:
                    currentInstPoint = InstPoint4;
                    break;
            }

            // Still inside the current word: spawn its next letter.
            if (curChar_index < curWord.Length)
            {
                //if current char index is less then the length of word
                //get next char from the word
                curChar = curWord[curChar_index];
            }
            else
            {
                //else change the word
                if (TouchInput.curScore < 100)
                {
                    curLevel = 1;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_3LetterWords.Count);
                        curWord = TouchInput.list_3LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_4LetterWords.Count);
                        curWord = TouchInput.list_4LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 100 && TouchInput.curScore < 300)
                {
                    curLevel = 2;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_4LetterWords.Count);
                        curWord = TouchInput.list_4LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_5LetterWords.Count);
                        curWord = TouchInput.list_5LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 300 && TouchInput.curScore < 500)
                {
                    curLevel = 3;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_5LetterWords.Count);
                        curWord = TouchInput.list_5LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_6LetterWords.Count);
                        curWord = TouchInput.list_6LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 500 && TouchInput.curScore < 700)
                {
                    curLevel = 4;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_6LetterWords.Count);
                        curWord = TouchInput.list_6LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_7LetterWords.Count);
                        curWord = TouchInput.list_7LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 700 && TouchInput.curScore < 1000)
                {
                    curLevel = 5;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_7LetterWords.Count);
                        curWord = TouchInput.list_7LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_8LetterWords.Count);
                        curWord = TouchInput.list_8LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 1000 && TouchInput.curScore < 1200)
                {
                    curLevel = 6;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_8LetterWords.Count);
                        curWord = TouchInput.list_8LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_9LetterWords.Count);
                        curWord = TouchInput.list_9LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 1200 && TouchInput.curScore < 1500)
                {
                    curLevel = 7;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_9LetterWords.Count);
                        curWord = TouchInput.list_9LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_10LetterWords.Count);
                        curWord = TouchInput.list_10LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 1500 && TouchInput.curScore < 2000)
                {
                    curLevel = 8;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_10LetterWords.Count);
                        curWord = TouchInput.list_10LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_11LetterWords.Count);
                        curWord = TouchInput.list_11LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 2000 && TouchInput.curScore < 2500)
                {
                    curLevel = 9;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_11LetterWords.Count);
                        curWord = TouchInput.list_11LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_12LetterWords.Count);
                        curWord = TouchInput.list_12LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }
                else if (TouchInput.curScore >= 2500)
                {
                    curLevel = 10;
                    if (Random.Range(0, 2) == 0)
                    {
                        int random = Random.Range(0, TouchInput.list_12LetterWords.Count);
                        curWord = TouchInput.list_12LetterWords[random];
                    }
                    else
                    {
                        int random = Random.Range(0, TouchInput.list_13LetterWords.Count);
                        curWord = TouchInput.list_13LetterWords[random];
                    }
                    curChar_index = 0;
                    curChar = curWord[curChar_index];
                }

                // Writes the newly chosen word to the Unity console.
                print(curWord);
            }

            // This fires on any change of curLevel, not only on a rise, and it runs before the
            // letter is spawned.
            if (curLevel != oldLevel)
            {
                Transform levelMsg = (Transform)Instantiate(prefab_ShowCurLevelMsg);
                levelMsg.GetComponent<GUIText>().text = "Level " + curLevel;
                oldLevel = curLevel;
                // The cut applies only above level 1. Reaching levels 2 through 10 in order gives
                // nine cuts, 3.5 down to 1.25; the 1.2 check only matters if levels change more
                // often than that.
                if (curLevel > 1 && alphabetInstDelay >= 1.2f) alphabetInstDelay -= 0.25f;

            }

            // Only uppercase A to Z are matched. Any other character falls to default, which
            // leaves currentAlphabet holding the previous letter's prefab.
            switch (curChar)
            {
                case 'A':
                    currentAlphabet = chr_A;
                    break;
                case 'B':
                    currentAlphabet = chr_B;
                    break;
                case 'C':
                    currentAlphabet = chr_C;
                    break;
                case 'D':
                    currentAlphabet = chr_D;
                    break;
                case 'E':
                    currentAlphabet = chr_E;
                    break;
                case 'F':
                    currentAlphabet = chr_F;
                    break;
                case 'G':
                    currentAlphabet = chr_G;
                    break;
                case 'H':
                    currentAlphabet = chr_H;
                    break;
                case 'I':
                    currentAlphabet = chr_I;
                    break;
                case 'J':
                    currentAlphabet = chr_J;
                    break;
                case 'K':
                    currentAlphabet = chr_K;
                    break;
                case 'L':
                    currentAlphabet = chr_L;
                    break;
                case 'M':
                    currentAlphabet = chr_M;
                    break;
                case 'N':
                    currentAlphabet = chr_N;
                    break;
                case 'O':
                    currentAlphabet = chr_O;
                    break;
                case 'P':
                    currentAlphabet = chr_P;
                    break;
                case 'Q':
                    currentAlphabet = chr_Q;
                    break;
                case 'R':
                    currentAlphabet = chr_R;
                    break;
                case 'S':
                    currentAlphabet = chr_S;
                    break;
                case 'T':
                    currentAlphabet = chr_T;
                    break;
                case 'U':
                    currentAlphabet = chr_U;
                    break;
                case 'V':
                    currentAlphabet = chr_V;
                    break;
                case 'W':
                    currentAlphabet = chr_W;
                    break;
                case 'X':
                    currentAlphabet = chr_X;
                    break;
                case 'Y':
                    currentAlphabet = chr_Y;
                    break;
                case 'Z':
                    currentAlphabet = chr_Z;
                    break;
                default:
                    break;
            }



            // The letter is placed within ±0.5 units on X of the chosen point so that repeats from
            // the same point don't stack exactly. Its rotation is then set by Alphabet's own
            // Start.
            Instantiate(currentAlphabet, currentInstPoint.position + new Vector3(Random.Range(-0.5f, 0.5f), 0, 0), Quaternion.identity);
            time = 0;
            // After the last letter, the index equals the word length, so the next spawn picks a
            // new word.
            curChar_index++;




        }

        // Time.deltaTime is scaled by Time.timeScale, so while Menu_InGame sets the scale to 0,
        // the timer stops and no letters spawn.
        time += Time.deltaTime;
    }
}
