/*
 * Serializable enum naming three terrain feature kinds; Mountains, Hills and Plateaus take values
 * 0, 1 and 2.
 */
using System;
using UnityEngine;
[Serializable]
public enum FeatureType {
	Mountains,
	Hills,
	Plateaus,
};
