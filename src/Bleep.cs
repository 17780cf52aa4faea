using UnityEngine;

/// <summary>
/// One enemy shown on Radar2D: it stays in the radar's list for its life span, so the same enemy
/// gets no new blip until it runs out.
/// </summary>
public class Bleep {

	GameObject enemy;
	float lifeSpan;

	public Bleep (GameObject enemy, float lifeSpan) {
		this.enemy = enemy;
		this.lifeSpan = lifeSpan;
	}

	public void UpdateTTL (float deltaTime) {
		lifeSpan -= deltaTime;
	}

	public bool IsTimeToRemove () {
		return lifeSpan <= 0;
	}

	public bool HasSameEnemyToRepresent (GameObject enemy) {
		return this.enemy == enemy;
	}
}
