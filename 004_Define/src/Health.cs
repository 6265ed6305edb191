/*
 * Health contract: settable total and current hp, several damage overloads, and healing through
 * AddHp.
 */
using UnityEngine;

//未来兼容所有的生命体
public interface Health 
{
    float hp { get; set; }
    float currnetHp { get; set; }

    void TakeDamage(float damage, bool ishit, bool ishead, bool ignore);
    void TakeDamageFromDeBuff(float damage, int numberoftimes);
    void TakeDamage(float damage);//代码调用
    void AddHp(float hp);
}
