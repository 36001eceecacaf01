/*
 * Adds nothing to UILabel: it is a separate type with UILabel's behaviour unchanged.
 */
using UnityEngine;

public class LocalizeLabel : UILabel {

}
