/*
 * One internal payment: the currency kind, the amount, a callback message, a flag for the success
 * alert, and an untyped data object.
 */
using UnityEngine;

public struct InternalPaymentDetails
{
	public InternalPaymentType paymentType;
	public int paymentAmount;
	public string callbackMessage;
	public bool showSuccessfulAlert;
	public object data;
}
