/*
 * Kind of login identifier: a phone number or an email address.
 */
using UnityEngine;

public enum LoginState {
    Phone,
    Email
}
