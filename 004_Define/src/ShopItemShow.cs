/*
 * Holds only a public Shoptype field and defines no behaviour of its own.
 */
using UnityEngine;

public class ShopItemShow
{
    public Shoptype type;
}
