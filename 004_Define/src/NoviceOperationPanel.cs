/*
 * Turns a touch on this tutorial panel into an aim value for the left player. A press switches the
 * linked NoviceShoot into the Aim state and starts aim at 50. Each frame, the pointer's movement
 * swings a virtual target around the hero's screen position, and the resulting angle is sent as a
 * new aim value. Leaving the panel ends the drag and asks for Fire. Init must be called first;
 * until then presses are ignored. The panel can also show a tip with a looping finger tween.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class NoviceOperationPanel : MonoBehaviour, IPointerDownHandler, IPointerExitHandler
{
    private Image image;
    private NoviceShoot noviceShoot;
    private PointerEventData downEvent;
    private Vector2 lastDownPoint;
    private Vector2 downPoint;
    public GameObject TipPanel;
    private Tweener fingerTweener;
    public RectTransform finger;
    public Text tip;
    /// <summary>
    ///瞄准的参考轴
    /// </summary>
    private Vector3 axis_;
    /// <summary>
    ///瞄准时获得的参数
    /// </summary>
    private Vector3 target_;
    /// <summary>
    ///补偿角度
    /// </summary>
    private float axisAngelMax = 60;
    private void Awake()
    {
        image = GetComponent<Image>();
        gameObject.SetActive(false);
    }
    private void Star()
    {
        TipPanel.gameObject.SetActive(false);
    }
    public void TipPanelShow()
    {
        TipPanel.SetActive(true);
        tip.text = Multilingual.GetLanguage("Novice_Finger_4");
        // Moves the finger 80 units up and back every 0.5 s without end (relative, yoyo); the
        // tweener is kept so TipPanelHide can pause it.
        fingerTweener = finger.DOLocalMoveY(80, 0.5f).SetRelative().SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }
    public void TipPanelHide()
    {
        TipPanel.SetActive(false);
        fingerTweener.Pause();
        fingerTweener = null;
    }
    public void Init(NoviceShoot noviceShoot)
    {
        this.noviceShoot = noviceShoot;
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (noviceShoot == null || NoviceController.Instance.isPause)
        {
            return;
        }
        // Aim setup runs only if the state manager accepts the switch to Aim; presses while paused
        // or before Init return early.
        if (noviceShoot.ChangeCurrentState(NoviceState.Aim))
        {
            if (noviceShoot != null)
            {
                lastDownPoint = Vector2.zero;
                downEvent = eventData;
                lastDownPoint = downEvent.position;
                AimStartLocal(downEvent.position, NoviceController.Instance.leftPlayer.transform.position);
                // 50 is the neutral value, matching the zero angle that the fresh target gives.
                noviceShoot.SetAimValue(50);
            }
        }
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        // Exiting the panel after a press is what releases the aim and requests Fire; clearing the
        // stored event stops Update from feeding aim values.
        if (downEvent != null)
        {
            downEvent = null;
            noviceShoot.ChangeCurrentState(NoviceState.Fire);
        }
    }
    private void Update()
    {
        if (downEvent == null)
        {
            return;
        }
        // Only the pointer movement since the last frame is fed in, so an unmoved pointer leaves
        // the aim untouched.
        if (downEvent.position == lastDownPoint)
        {
            return;
        }
        noviceShoot.SetAimValue(GetAimFactor(downEvent.position - lastDownPoint));
        lastDownPoint = downEvent.position;
    }
    public void AimStartLocal(Vector3 mousePosition, Vector3 heroPos)
    {
        axis_ = Camera.main.WorldToScreenPoint(heroPos);
        // The hero's screen position is the pivot; z is dropped so angles are measured purely on
        // screen.
        axis_ = new Vector3(axis_.x, axis_.y, 0);
        // The target begins level with the hero at the pointer's x, so the first angle is 0 when
        // the pointer is right of the hero.
        target_ = new Vector3(mousePosition.x, axis_.y, 0);
    }
    public float GetAimFactor(Vector3 mouseMove)
    {
        target_ = target_ + mouseMove;
        Vector3 dir = (target_ - axis_).normalized;
        // Asin of the normalized y gives the angle above (+) or below (-) the horizontal, in
        // degrees.
        float angle = Mathf.Asin(dir.y) * 180 / Mathf.PI;
        // Only targets right of the hero within ±60° are kept; anything else snaps to +60 or -60
        // by the sign of the angle, so a target left of the hero and exactly level counts as -60.
        if (dir.x > 0 && Mathf.Abs(angle) <= axisAngelMax)
        {
        }
        else
        {
            if (angle > 0)
                angle = axisAngelMax;
            else
                angle = -axisAngelMax;
        }
        // Maps -60..60 onto 0..1 and then onto 100..0: 0° gives 50, 30° gives 25, 60° gives 0 and
        // -60° gives 100, so pointing higher lowers the aim value.
        float normal = (angle + axisAngelMax) / (axisAngelMax + axisAngelMax);

        angle = 100 - 100 * normal;
        return angle;
    }
}
