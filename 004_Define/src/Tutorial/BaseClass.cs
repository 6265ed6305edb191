/*
 * Class exposed to Lua through LuaCallCSharp; each method logs its matching value, BSFunc the
 * static BSF and BMFunc the instance BMF.
 */
using UnityEngine;
using XLua;
namespace Tutorial
{
    [LuaCallCSharp]
    public class BaseClass
    {
        public BaseClass()
        {
        }
        public static int BSF = 1;//静态字段
        public static void  BSFunc()//静态方法
        {
            Debug.Log("Driven Static Func, BSF = " + BSF);
        }
        public int BMF{ get ; set;}//属性
        public void BMFunc()//成员方法
        {
            Debug.Log("Driven Member Func, BMF = " + BMF);
        }
    }
}
