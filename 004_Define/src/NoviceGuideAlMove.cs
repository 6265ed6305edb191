/*
 * Moves the novice-guide AI unit and owns its state machine. Start creates the AiStateManager and
 * subscribes to the left player's OnMove. Update ticks the manager only while isEnable is true and
 * aimAtPlayer is 0. aimAtPlayer is a mode value switched through SetAimAtPlayer: 0 lets the state
 * machine run, 2 hands aiming to the shooter's sweep, and 1 is set once that sweep's ray finds a
 * target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoviceGuideAlMove : MoveBehaviour
{
    public AI.NoviceAI.AiStateManager aiStateManager;
    //瞄准玩家 
    public int aimAtPlayer {get; private set;}
    public bool isEnable;
    void Start()
    {
        aimAtPlayer = 0;
        // The state machine does nothing until other code sets isEnable.
        isEnable = false;
        aiStateManager = new AI.NoviceAI.AiStateManager(this);
        shootBehaviourEnabled = true;
        NoviceGuideController.Instance.noviceGuideAlMove = this;
        ((NoviceGuideMove)GameController.Instance.leftPlayer).OnMove += OnPlayerMove;
    }


    protected override void OnStart(ShootBehaviour sb)
    {
        maxHeigh = sb.playerProperty.TowerMax;
        minHeigh = sb.playerProperty.TowerMin;
        moveEnergyNum = sb.playerProperty.MoveEnegy;
        currentMoveEnergy = moveEnergyNum;

        audioSource = GetComponent<AudioSource>();

        // Places the unit halfway between the tower limits; for example, 2 and 6 give a height of
        // 4.
        height = minHeigh + (maxHeigh - minHeigh) / 2;
        Vector3 pos = transform.position;
        pos.y = height;
        transform.position = pos;
        canNotHit = true;
        shootBehaviourEnabled = false;
        operation.move = 0;
        operation.clientMove = false;
        ReStart(sb);
    }

    public override void SetInitPosition(IHeroType[] hero, Transform energyPos, float energySpacing, bool isLeft, params Talent[][] talents)
    {
        operation = new Operation(KeyCode.LeftShift, KeyCode.U, KeyCode.I, isLeft);
        string heroType = hero[0].GetHero().HeroType.ToString();
        // Uses only the first hero and the first talent array, loading the prefab from its URL and
        // adding NoviceGuideAIShoot to it.
        shootBehaviour = ((GameObject)Instantiate(Resources.Load(hero[0].GetHero().URL))).AddComponent<NoviceGuideAIShoot>();
        shootBehaviour.Init(transform, hero[0], operation, 0, talents[0]);
        OnStart(shootBehaviour);
        Singleton<TalouEnergyManager>.Instance.CreateTalouEnergy(isLeft ? UiController.Instance.leftEneryPos : UiController.Instance.rightEneryPos,
            moveEnergyNum, energySpacing,
            isLeft);
    }

    void Update()
    {
        if (isEnable && aiStateManager != null && aimAtPlayer == 0)
        {
            aiStateManager.Execute();
        }
    }
    
    private void OnPlayerMove(Operation operation)
    {
        // Each OnMove event starts a new coroutine, so several can run at once.
        StartCoroutine(PlayerMoveTimer(operation));
    }

    public bool CanNotMove()
    {
        // True when movement is enabled, the unit is not hit, and its energy covers one move; for
        // example, energy 3 against a cost of 5 gives false.
        return isMoveEnabled && !isHit && !(currentMoveEnergy < consumeEnergyOnce);
    }

    public void SetAimAtPlayer(int value)
    {
        if (value == 1)
        {
            Debug.Log(aiStateManager.currentAiState);
        }
        // Setting 1 while in Aim jumps straight to Fire; the value is stored afterwards.
        if (value == 1 && aiStateManager.currentAiState == AI.AIState.Aim)
        {
            aiStateManager.Transition(AI.AIState.Fire);
        }
        
        aimAtPlayer = value;
    }
    
    private IEnumerator PlayerMoveTimer(Operation operation)
    {
        // Requests Fire every 2 seconds while the player's operation.move stays 1. The request
        // goes straight to the manager, so no state's transition list applies.
        while (operation.move == 1)
        {
            aiStateManager.Transition(AI.AIState.Fire);
            yield return new WaitForSeconds(2);
        }
    }
    
    public override void ExChangeHeroByCommand(int index)
    {
    }

    public override void ExChangeHeroByDie()
    {
    }

    public override void Resurgence()
    {
    }
}
