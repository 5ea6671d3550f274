/*
 * Serializable data for a checkout: the customer, its total price and the score.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class CheckoutEventArgs
    {
	    public Customer customer;
	    public int totalPrice;
	    public int score;
    }
}
