/*
 * A serializable pairing of a skill with a level and a cost.
 */
using UnityEngine;
using System;

[Serializable]
public class TrainerClassSkill
{
	public int Level = 0;
	public int Cost = 0;
	public Skill Skill;
}
