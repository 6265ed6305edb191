using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Battle aim surface of one side: pressing starts the hero's aim, dragging turns it and leaving the
/// panel fires. It also holds the charge gauge that the hero characters fill.
/// </summary>
public class PlayerOperationPanel : MonoBehaviour, IPointerDownHandler, IPointerExitHandler
{
    public StorageShow storageShow;
    private MoveBehaviour moveBehaviour;
    private PointerEventData downEvent;
    private Vector2 lastDownPoint;
    /// <summary>
    ///瞄准的参考轴
    /// </summary>
    private Vector3 axis_;
    private Vector3 target_;
    private float axisAngelMax = 60;

    private ShootBehaviour shootBehaviour { get { return moveBehaviour.shootBehaviour; } }

    public void Init(MoveBehaviour moveBehaviour)
    {
        this.moveBehaviour = moveBehaviour;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (moveBehaviour == null || !moveBehaviour.shootBehaviourEnabled)
        {
            return;
        }
        ShootBehaviour sb = shootBehaviour;
        if (!sb.isEnable || !sb.CanNotAimEnter())
        {
            return;
        }
        sb.SetSliderValue(1);
        if (sb.slider != 1)
        {
            return;
        }
        downEvent = eventData;
        lastDownPoint = downEvent.position;
        axis_ = Camera.main.WorldToScreenPoint(sb.transform.position);
        axis_ = new Vector3(axis_.x, axis_.y, 0);
        // The first angle is level, whatever the press height.
        target_ = new Vector3(lastDownPoint.x, axis_.y, 0);
        sb.aimValue = 50;
        sb.Aim();
        if (GameController.connected && moveBehaviour.operation.isLeft)
        {
            Net_out.Aim();
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (downEvent == null)
        {
            return;
        }
        downEvent = null;
        shootBehaviour.SetSliderValue(2);
        CloseStorageShow();
    }

    private void Update()
    {
        if (downEvent == null || downEvent.position == lastDownPoint)
        {
            return;
        }
        shootBehaviour.aimValue = GetAimFactor(downEvent.position - lastDownPoint);
        shootBehaviour.Aim();
        lastDownPoint = downEvent.position;
    }

    /// <summary>
    /// Maps the accumulated drag into an aim value from 0 (60 degrees up) to 100 (60 degrees down);
    /// the left side aims toward the screen's right and the right side toward its left.
    /// </summary>
    private float GetAimFactor(Vector3 mouseMove)
    {
        target_ = target_ + mouseMove;
        Vector3 dir = (target_ - axis_).normalized;
        float angle = Mathf.Asin(dir.y) * Mathf.Rad2Deg;
        bool forward = moveBehaviour.operation.isLeft ? dir.x > 0 : dir.x < 0;
        if (!forward || Mathf.Abs(angle) > axisAngelMax)
        {
            angle = angle > 0 ? axisAngelMax : -axisAngelMax;
        }
        float normal = (angle + axisAngelMax) / (axisAngelMax + axisAngelMax);
        return 100 - 100 * normal;
    }

    /// <summary>
    /// 取消当前的瞄准拖动（中弹、换人、重置时调用），不开火
    /// </summary>
    public void Break()
    {
        downEvent = null;
        CloseStorageShow();
    }

    public void OpenStorageShow(bool show)
    {
        if (show && !storageShow.isOpen)
        {
            storageShow.Open();
        }
    }

    public void CloseStorageShow()
    {
        if (storageShow.isOpen)
        {
            storageShow.Close();
        }
    }

    public void SetStorageShow(int index, float rate, bool show)
    {
        if (show)
        {
            storageShow.Show(index, rate);
        }
    }
}
