/*
 * Shows floating text. DisplayDataText takes a DataShowText from GenericityPool, parents it under
 * this object without keeping its world position, then puts it at pos and calls Show.
 */
using UnityEngine;

public class DataShow : MonoBehaviour {

    #region ----------常用方法----------
	/// <summary>
	/// 显示数值(isleft:头顶上的数字偏左还是右)
	/// </summary>
	public void DisplayDataText (bool isleft, Vector3 pos, string text) {
        DataShowText dataShowText = GenericityPool<DataShowText>.GetGameObject("UI","PVP", "DataShowText", Vector3.zero, Quaternion.identity);
        dataShowText.transform.SetParent(transform,false);
        dataShowText.transform.position = pos;
        dataShowText.transform.localEulerAngles = Vector3.zero;
        dataShowText.Show(isleft, text);
	}
	#endregion
}
