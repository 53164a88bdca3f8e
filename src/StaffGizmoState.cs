/*
 * Keeps a staff member's activity as text in the inherited _gizmoString: a message naming the
 * furniture or character id being handled, or Idle.
 */
using System;
using OurMallGame.Models.DB;
using OurMallGame.Services;

public class StaffGizmoState : GizmoState {
	public StaffGizmoState() {
		_gizmoString = "Idle";
	}

	public void HandleFurniture(UserFurniture userFurniture)
	{
		// Null input counts as finished work, so the status resets to Idle.
		if (userFurniture == null)
		{
			HandleActionComplete();
			return;
		}

		_gizmoString = String.Format("Handling furniture {0}", userFurniture.UserFurnitureId);
	}

	public void HandleCharacter(OmgCharacter character)
	{
		if (character == null)
		{
			HandleActionComplete();
			return;
		}

		_gizmoString = String.Format("Handling character {0}", character.CharacterId);
	}

	public void HandleActionComplete()
	{
		_gizmoString = "Idle";
	}
}
