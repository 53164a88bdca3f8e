using System.Collections.Generic;
using RAIN.Core;
using UnityEngine;

/// <summary>
/// A customer's side of the AI: its model is the CustomerModel on the AI's body.
/// </summary>
public class CustomerModule
{
    public CustomerModule(AI ai)
    {
        AIModel = ai.Body.GetComponent<CustomerModel>();
    }

    public CustomerModel AIModel { get; private set; }
}

/// <summary>
/// A customer in the mall and the products in its shopping cart.
/// </summary>
public class CustomerModel : MonoBehaviour
{
    public List<int> ShoppingCart = new List<int>();

    public void EmptyShoppingCart()
    {
        ShoppingCart.Clear();
    }
}
