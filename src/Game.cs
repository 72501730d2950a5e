/*
 * Runs one match of a number-picking elimination game on a Unity UI scene. Start reads the pawn
 * count and score limit from the PreGame component on the "init" object, then builds the pawns in
 * a circle and a grid of numbers 0 to 100. In each round every active pawn opens the grid, picks a
 * number against a 30-second timer and locks it. The reveal steps depend on running in the order
 * _rootit, _sumofall, _rootofsum, _winnerandscore, because _winnerandscore reads the winner and
 * winners that _rootofsum sets. Panels are hidden by moving them to (5000,5000) and shown by
 * restoring positions cached in _initround.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class Game : MonoBehaviour
{
    /// <summary>
    /// Scene object named "init" that carries the PreGame settings; it is destroyed when leaving
    /// this scene.
    /// </summary>
    GameObject _initobject;
    PreGame _initobjectsqrt;

    /// <summary>
    /// _pawnscore and _pawn only hold the current scoreboard entry and pawn object while
    /// _generatepawn builds them.
    /// </summary>
    GameObject _pawnscore;
    GameObject _pawn;
    /// <summary>
    /// Pawn whose number board is open; _selectnumber and _locknumber act on it.
    /// </summary>
    GameObject _currentpawn;

    /// <summary>
    /// Layout positions cached once in _initround, so panels moved off screen can be put back.
    /// </summary>
    Vector2 _directionp,_rootbuttonp,_numberrevealedp,_sumrevealedp,_rootrevealedp,_winnerrevealedp,_nextroundbuttonp,_ultimatewinnerp,_nextgamep;

    List<numberedbox> ppnum;
    pawnbox ppg;
    public float timer;
    public bool istimerrunning,haspawnpick,reveal;

    /// <summary>
    /// Count of pawns that have locked a number this round; FixedUpdate compares it with the number
    /// of active pawns.
    /// </summary>
    public uint pawnroundset;
    uint roundcounter=1;
    List<float> comparer;
    float rootresult,sumresult,winner;
    List<pawn> winners;

    /// <summary>
    /// Order matters: positions must be cached before _resetround moves the panels away, and
    /// _resetround runs while ppg is still null, so it skips the per-pawn reset on this first call.
    /// </summary>
    void Start()
    {
        _initobject=GameObject.Find("init");
        _initobjectsqrt=_initobject.transform.GetComponent<PreGame>();
        _initround();
        _resetround();
        _generatepawn();
        _generatenumberbutton();
        _hidenumberboard();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Counts down the picking timer and switches between the direction text and the root button as
    /// pawns finish picking.
    /// </summary>
    void FixedUpdate()
    {
        
        if (istimerrunning)
        {
            if (timer > 0)
            {
                timer -= Time.deltaTime;
                // Adding 1 before dividing changes the minute only in the last second before a
                // whole minute; with the 30-second timer the minute field stays 0, e.g. 29.98
                // shows "00:29".
                float minutes = Mathf.FloorToInt((timer + 1) / 60);  
                float secs = Mathf.FloorToInt(timer % 60); 
                // Index 00 with format 00 prints each value as two zero-padded digits.
                GameObject.Find("timer").GetComponent<Text>().text = string.Format("{00:00}:{01:00}", minutes, secs);
            }
            else
            {
                timer = 0;
                istimerrunning = false;
                // On timeout this locks for the current pawn; _locknumber then draws a random
                // number unless the pawn has already locked one.
                _locknumber();
                
            }
        }

        // pawns minus eliminateds is the number of active pawns; once reveal is set neither branch
        // runs, so the root button hidden by _rootit stays hidden.
        if(pawnroundset>=ppg.pawns-ppg.eliminateds&&!reveal)
        {
            GameObject.Find("direction").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
            GameObject.Find("rootbutton").GetComponent<RectTransform>().localPosition=_rootbuttonp;
        }
        else if(pawnroundset<ppg.pawns-ppg.eliminateds&&!reveal)
        {
            GameObject.Find("direction").GetComponent<RectTransform>().localPosition=_directionp;
            GameObject.Find("rootbutton").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        }

    }

    /// <summary>
    /// Sets the round label and records where each panel sits in the scene layout, before anything
    /// is moved.
    /// </summary>
    public void _initround()
    {
        GameObject.Find("roundtext").GetComponent<Text>().text="Round 1";

        _directionp=GameObject.Find("direction").GetComponent<RectTransform>().localPosition;
        _rootbuttonp=GameObject.Find("rootbutton").GetComponent<RectTransform>().localPosition;
        _numberrevealedp=GameObject.Find("numberrevealed").GetComponent<RectTransform>().localPosition;
        _sumrevealedp=GameObject.Find("sumrevealed").GetComponent<RectTransform>().localPosition;
        _rootrevealedp=GameObject.Find("rootrevealed").GetComponent<RectTransform>().localPosition;
        _winnerrevealedp=GameObject.Find("winnerrevealed").GetComponent<RectTransform>().localPosition;
        _nextroundbuttonp=GameObject.Find("nextroundbutton").GetComponent<RectTransform>().localPosition;
        _ultimatewinnerp=GameObject.Find("ultimatewinner").GetComponent<RectTransform>().localPosition;
        _nextgamep=GameObject.Find("nextgame").GetComponent<RectTransform>().localPosition;

    }

    /// <summary>
    /// Clears the per-round state and hides every result panel; eliminated pawns keep their icon
    /// button disabled, since only active ones are re-enabled.
    /// </summary>
    public void _resetround()
    {
        timer=0;
        istimerrunning = false;
        pawnroundset=0;
        reveal=false;
        if(ppg!=null){
            foreach(pawn p in ppg.p){
                p._haspicked=false;
                p._number=0;
                p._pawnobject.transform.Find("icon").transform.Find("pawnnumber").GetComponent<Text>().text="";
                if(!p._eliminated){
                    p._pawnobject.transform.Find("icon").GetComponent<Button>().interactable=true;
                }
                p._pawnobject.transform.Find("winner").position=new Vector2(5000,5000);
            }
    
        }
        GameObject.Find("rootbutton").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("numberrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("sumrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("rootrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("winnerrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("nextroundbutton").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("ultimatewinner").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("nextgame").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        
        GameObject.Find("boardbase").GetComponent<Image>().color=ColorSpace.ppwhiteblock;
        GameObject.Find("result").GetComponent<Image>().sprite=Resources.Load<Sprite>("Root_SUM");
        GameObject.Find("result").transform.Find("Text").GetComponent<Text>().text="";
        GameObject.Find("bgresult").GetComponent<Image>().color=ColorSpace.pplightgrey;
        GameObject.Find("rootresult").GetComponent<Text>().text="";

    }

    /// <summary>
    /// Entry point for starting the next round; it only resets round state, while the round label
    /// is advanced by _winnerandscore.
    /// </summary>
    public void _checkround()
    {
        _resetround();
    }

    /// <summary>
    /// First reveal step: shows every pawn's locked number on its icon, including eliminated pawns,
    /// whose number stays 0 after each reset.
    /// </summary>
    public void _rootit()
    {
        reveal=true;
        GameObject.Find("rootbutton").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("numberrevealed").GetComponent<RectTransform>().localPosition=_numberrevealedp;
        foreach(pawn p in ppg.p){
            p._pawnobject.transform.Find("icon").transform.Find("pawnnumber").GetComponent<Text>().text=p._number.ToString();
        }
    }

    /// <summary>
    /// Second reveal step: adds up all pawns' numbers; eliminated pawns add 0.
    /// </summary>
    public void _sumofall()
    {
        sumresult=0;
        foreach(pawn p in ppg.p){
            sumresult+=p._number;
        }
        GameObject.Find("sumrevealed").transform.Find("text").GetComponent<Text>().text="The SUM of all Pawn's number is \n"+ sumresult.ToString();
        GameObject.Find("result").GetComponent<Image>().color=ColorSpace.ppwhiteblock;
        GameObject.Find("result").GetComponent<Image>().sprite=Resources.Load<Sprite>("Root");
        GameObject.Find("result").transform.Find("Text").GetComponent<Text>().text=sumresult.ToString();
        GameObject.Find("numberrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        // The sum panel is placed at the position cached for the number panel.
        GameObject.Find("sumrevealed").GetComponent<RectTransform>().localPosition=_numberrevealedp;
    }

    /// <summary>
    /// Third reveal step: takes the square root of the sum, rounded to one decimal, and finds the
    /// active pawn or pawns whose number is nearest to it. Example: numbers 10, 20 and 34 sum to
    /// 64, root 8.0, distances 2, 12 and 26, so the pawn with 10 is closest.
    /// </summary>
    public void _rootofsum()
    {
        winner=0;
        rootresult=0;
        comparer=new List<float>();
        string a="";
        foreach(pawn p in ppg.p){
            rootresult+=p._number;
        }
        a="The Square Root of "+rootresult.ToString();
        rootresult=Convert.ToSingle(Math.Round(Mathf.Sqrt(rootresult),1));
        a+=" is "+rootresult.ToString()+"\n";
        
        foreach(pawn p in ppg.p){
            if(!p._eliminated){
                // The uint number becomes a float in the subtraction; the same distance is stored
                // on the pawn so _winnerandscore can compare it with winner.
                comparer.Add(Math.Abs(p._number-rootresult));
                p._root=Math.Abs(p._number-rootresult);
            }
        }
        // Yields the smallest distance itself, not a pawn; pawns with equal distance all match it
        // next and make a tie.
        winner=comparer.Find(x=>x==comparer.AsQueryable().Min());
        // Eliminated pawns keep their _root from the round they were eliminated in, so only
        // active pawns are matched.
        winners=ppg.p.FindAll(x=>x._root==winner&&!x._eliminated);

        if(winners.Count==1){
            a+="The Closest one is "+winners[0]._name;
        }
        if(winners.Count>1){
            // Joins the tied names with " and ", e.g. "pawn0 and pawn2".
            for(int w=0;w<winners.Count;w++){
                if(w<winners.Count-1){
                    a+=winners[w]._name+ " and ";
                }
                else{
                    a+=winners[w]._name;
                }
            }
            a+= " is the closest one \n so this round is a TIE";
        }
        GameObject.Find("rootrevealed").transform.Find("text").GetComponent<Text>().text=a;
        GameObject.Find("result").GetComponent<Image>().color=ColorSpace.ppblacktransparent;
        GameObject.Find("result").transform.Find("Text").GetComponent<Text>().text="";
        GameObject.Find("bgresult").GetComponent<Image>().color=ColorSpace.pppastellightgreen;
        GameObject.Find("rootresult").GetComponent<Text>().text=Math.Round(rootresult,1).ToString();
        GameObject.Find("sumrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);
        GameObject.Find("rootrevealed").GetComponent<RectTransform>().localPosition=_numberrevealedp;
        
    }

    /// <summary>
    /// Final reveal step: every active pawn whose distance is not the winning one loses one point,
    /// so in a tie all tied pawns keep their score. It then eliminates pawns at or below the limit
    /// and either ends the match or shows the round result.
    /// </summary>
    public void _winnerandscore()
    {
        roundcounter++;
        if(winners.Count==1){
            // The winner marker goes 80 units above the pawn, in world position; it is shown only
            // for a single winner.
            winners[0]._pawnobject.transform.Find("winner").position=new Vector2(winners[0]._pawnobject.GetComponent<RectTransform>().position.x,
                                        winners[0]._pawnobject.GetComponent<RectTransform>().position.y+80);
        }

        for(int j=0;j<ppg.pawns;j++){
            if(ppg.p[j]._root!=winner&&!ppg.p[j]._eliminated){
                ppg.p[j]._score=ppg.p[j]._score-1;

                ppg.p[j]._scoreboard.transform.Find("score").GetComponent<Text>().text=ppg.p[j]._score.ToString();
            }
        }
        foreach(pawn p in ppg.p){
            // Scores only go down, so a pawn is out as soon as its score reaches the limit from
            // above.
            if(p._score<=ppg.limits&&!p._eliminated){
                ppg.eliminateds+=1;
                p._eliminated=true;
                p._pawnobject.transform.Find("eliminated").position=new Vector2(p._pawnobject.GetComponent<RectTransform>().position.x,p._pawnobject.GetComponent<RectTransform>().position.y+5);
                p._scoreboard.transform.Find("bgscore").GetComponent<Image>().color=Color.red;
            }
        }
        GameObject.Find("roundtext").GetComponent<Text>().text="Round "+roundcounter.ToString();

        GameObject.Find("rootrevealed").GetComponent<RectTransform>().localPosition=new Vector2(5000,5000);

        // When at most one pawn is left active the match ends, e.g. with 3 pawns after the second
        // elimination.
        if(ppg.eliminateds>=ppg.pawns-1){
            GameObject.Find("boardbase").GetComponent<Image>().color=ColorSpace.ppblacktransparent;
            GameObject.Find("ultimatewinner").GetComponent<RectTransform>().localPosition=_ultimatewinnerp;
            GameObject.Find("nextgame").GetComponent<RectTransform>().localPosition=_nextgamep;
            // The remaining pawn moves to the board centre at four times its size; its icon is
            // made interactable again but has its listeners removed, so it no longer opens the
            // number board.
            ppg.p.Find(x=>!x._eliminated)._pawnobject.GetComponent<RectTransform>().localPosition=new Vector2(0,0);
            ppg.p.Find(x=>!x._eliminated)._pawnobject.GetComponent<RectTransform>().localScale=new Vector2(4,4);
            ppg.p.Find(x=>!x._eliminated)._pawnobject.transform.Find("icon").GetComponent<Button>().interactable=true;
            ppg.p.Find(x=>!x._eliminated)._pawnobject.transform.Find("icon").GetComponent<Button>().onClick.RemoveAllListeners();
            foreach(pawn p in ppg.p){
                if(p._eliminated){
                    p._pawnobject.transform.position=new Vector2(5000,5000);
                }
            }
        }
        else{
            if(winners.Count==1){
                GameObject.Find("winnerrevealed").transform.Find("text").GetComponent<Text>().text=winners[0]._name+"\nWIN";
            }else{
                GameObject.Find("winnerrevealed").transform.Find("text").GetComponent<Text>().text="\nTIE";
            }
            GameObject.Find("winnerrevealed").GetComponent<RectTransform>().localPosition=_winnerrevealedp;
            GameObject.Find("nextroundbutton").GetComponent<RectTransform>().localPosition=_nextroundbuttonp;
        }
    }

    public void _endgame()
    {

    }
    /// <summary>
    /// Builds the pawn list from the PreGame settings. Pawn 0 and its scoreboard entry reuse the
    /// existing scene objects "pawn0" and "pawnscore0", and every other pawn is a copy of them.
    /// </summary>
    public void _generatepawn()
    {
        ppg=new pawnbox();
        ppg.pawns=_initobjectsqrt.pawncount;
        ppg.limits=_initobjectsqrt.scorelimit;
        ppg.p=new List<pawn>();
        Transform scorebox=GameObject.Find("scorebox").transform;
        System.Random random=new System.Random();
        List<int> rnd= new List<int>();
        // Draws distinct character indices from 0 to 4, as the upper bound of Next is exclusive,
        // so pawncount must not be above five or the loop cannot finish.
        while(rnd.Count<ppg.pawns){
            int picked=random.Next(0,5);
            if(!rnd.Exists(x=>x==picked)){
                rnd.Add(picked);
            }
        }
        for(int x=0;x<ppg.pawns;x++){
            if(x!=0){
            _pawnscore=UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("pawnscore0"),UnityEngine.GameObject.Find("scorebox").transform);
            }else{
                _pawnscore=GameObject.Find("pawnscore0");
            }
            _pawnscore.name="pawnscore"+x.ToString();
            _pawnscore.transform.Find("icon").GetComponent<Image>().sprite=Resources.Load<Sprite>(CharacterSpace.tolist[rnd[x]]);

            if(x!=0){
                _pawn=UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("pawn0"),UnityEngine.GameObject.Find("gameboard").transform);
            }else{
                _pawn=GameObject.Find("pawn0");
            }
            _pawn.name="pawn"+x.ToString();
            _pawn.transform.Find("pawnname").transform.GetComponent<Text>().text=_pawn.name;
            _pawn.transform.Find("icon").GetComponent<Image>().sprite=Resources.Load<Sprite>(CharacterSpace.tolist[rnd[x]]);
            // Each pawn starts with an empty number history, which _shownumberboard and
            // _selectnumber read.
            ppg.p.Add(new pawn{_id=Convert.ToUInt16(x),_name=_pawn.name,_scoreboard=_pawnscore,_pawnobject=_pawn,_numberhas=new List<uint>()});
        }

        // Places pawns evenly on a circle of radius 240, starting at the right and going
        // counterclockwise; with 4 pawns they land at (240,0), (0,240), (-240,0) and (0,-240).
        float angle=360/ppg.pawns;
        float initangle=0;
        foreach(pawn p in ppg.p){
            p.ppx=Convert.ToSingle(Math.Cos((initangle*Math.PI)/180))*240;
            p.ppy=Convert.ToSingle(Math.Sin((initangle*Math.PI)/180))*240;
            initangle=initangle+angle; 
            p._pawnobject.GetComponent<RectTransform>().transform.localPosition=new Vector2(p.ppx,p.ppy);
        }

    }
    /// <summary>
    /// Builds 101 number buttons by copying "box0" into the number board and records each number
    /// with its button in ppnum. Box 0 stays where it is, and numbers 1 to 100 are laid out in rows
    /// of ten below it, with the tenth box of each row lined up with box 0.
    /// </summary>
    public void _generatenumberbutton()
    {
        ppnum=new List<numberedbox>();
        GameObject initbox=GameObject.Find("box0");
        GameObject box=GameObject.Find("box0");
        int boxdis=10;
        float boxposx=box.GetComponent<RectTransform>().transform.localPosition.x - ((box.GetComponent<RectTransform>().rect.width+boxdis)*9);
        float boxposy=box.GetComponent<RectTransform>().transform.localPosition.y + ((box.GetComponent<RectTransform>().rect.height+boxdis)*1);

        for(int i=0;i<=100;i++)
        {
            if(i!=0)
            {
            box=Instantiate(GameObject.Find("box0"),GameObject.Find("numberboard").transform);
            box.name="box"+i;
            box.transform.Find("Text").transform.GetComponent<Text>().text=i.ToString();
            box.GetComponent<RectTransform>().transform.localPosition= new Vector2(boxposx,boxposy);
            }
            // Advances one box width plus the 10-unit gap to the next column.
            boxposx=boxposx+box.GetComponent<RectTransform>().rect.width+boxdis;
            // After 0, 10, 20 and so on, x goes back to the first column and y drops one step
            // below the box just placed; the row step uses the box width.
            if(i%10==0){
                boxposx=initbox.GetComponent<RectTransform>().transform.localPosition.x - ((box.GetComponent<RectTransform>().rect.width+boxdis)*9);
                boxposy=box.GetComponent<RectTransform>().transform.localPosition.y-(box.GetComponent<RectTransform>().rect.width+boxdis)*1;
            }
            ppnum.Add(new numberedbox{number=Convert.ToUInt16(i),_me=box});
        }
    }
    /// <summary>
    /// Hides the board by moving it to (-5000,-5000).
    /// </summary>
    public void _hidenumberboard()
    {
        GameObject.Find("numberboard").transform.localPosition=new Vector2(-5000,-5000);
    }

    /// <summary>
    /// Opens the board for the pawn whose icon was clicked; the selected object is the icon, so its
    /// parent is the pawn object.
    /// </summary>
    public void _shownumberboard()
    {
        _currentpawn=UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;

        if(ppg.p.Find(x=>x._pawnobject==_currentpawn)._haspicked){
            return;
        }

        // Numbers this pawn locked in earlier rounds are disabled, so a pawn never locks the same
        // number twice.
        if(ppg.p.Find(x=>x._pawnobject==_currentpawn)._numberhas!=null){
            for(int i=0;i<=100;i++){
                GameObject.Find("box"+i).GetComponent<Button>().interactable=true;
            }
            foreach(uint u in ppg.p.Find(x=>x._pawnobject==_currentpawn)._numberhas){
                GameObject.Find("box"+u.ToString()).GetComponent<Button>().interactable=false;
            }
        }
        GameObject.Find("titlenumberboard").GetComponent<Text>().text=_currentpawn.name+"\nis picking number";

        // The lock button stays disabled until _selectnumber records a clicked number.
        GameObject.Find("locknumber").GetComponent<Button>().interactable=false;
        GameObject.Find("locknumber").GetComponent<Image>().color=ColorSpace.ppwhiteblock;

        GameObject.Find("numberboard").transform.localPosition=new Vector2(0,-25);
        timer=30;
        istimerrunning=true;
    }

    public void _selectnumber()
    {
        GameObject current=UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        uint pick=0;
        // With the timer stopped this runs as the timeout fallback and picks from 0 to 99, because
        // the upper bound of Next is exclusive, leaving out the numbers this pawn has already locked.
        if(!istimerrunning){
            System.Random random=new System.Random();
            List<uint> free=Enumerable.Range(0,100).Select(n=>(uint)n).Except(ppg.p.Find(x=>x._pawnobject==_currentpawn)._numberhas).ToList();
            pick=free.Count>0?free[random.Next(0,free.Count)]:System.Convert.ToUInt16(random.Next(0,100));
        }else{
            pick=ppnum.Find(x=>x._me==current).number;
            GameObject.Find("locknumber").GetComponent<Image>().color=ColorSpace.pppastellightgreen;
            GameObject.Find("locknumber").GetComponent<Button>().interactable=true;
        }
        ppg.p.Find(x=>x._pawnobject==_currentpawn)._number=pick;
    }

    /// <summary>
    /// Called by the lock button while the timer runs, or from FixedUpdate at timeout. The check
    /// uses istimerrunning before it is cleared, so a number clicked but not locked before the
    /// timeout is replaced by a random one.
    /// </summary>
    public void _locknumber()
    {
        if(!istimerrunning&&!ppg.p.Find(x=>x._pawnobject==_currentpawn)._haspicked){
            _selectnumber();
        }
        istimerrunning=false;
        // Only the locked number goes into the history; a number clicked and then changed stays free.
        ppg.p.Find(x=>x._pawnobject==_currentpawn)._numberhas.Add(ppg.p.Find(x=>x._pawnobject==_currentpawn)._number);
        ppg.p.Find(x=>x._pawnobject==_currentpawn)._haspicked=true;
        // Each lock adds one; FixedUpdate shows the root button once this reaches the active pawn
        // count.
        pawnroundset++;
        _currentpawn.transform.Find("icon").GetComponent<Button>().interactable=false;
        _hidenumberboard();
    }

    /// <summary>
    /// Destroys the settings object, loads the start screen and switches the music on the object
    /// named "Audio Source".
    /// </summary>
    public void _closegame()
    {

        Destroy(_initobject, 0);
        SceneManager.LoadScene("StartScreen", LoadSceneMode.Single);
        GameObject.Find("Audio Source").GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("Sound/(Start screen&other menu)Routine");
        GameObject.Find("Audio Source").GetComponent<AudioSource>().Play();

    }
    /// <summary>
    /// Destroying "init" first means the PreGame scene starts with fresh settings.
    /// </summary>
    public void _newgame()
    {
        Destroy(_initobject, 0);
        SceneManager.LoadScene("PreGame", LoadSceneMode.Single);
    }
}
