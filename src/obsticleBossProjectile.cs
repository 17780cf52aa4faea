/*
 * When a projectileBoss-tagged collider enters, removes the projectile through animEnemy, shows an
 * impact object and plays the howitzer boom. Both calls are made by method name through
 * SendMessage.
 */
using UnityEngine;
public class obsticleBossProjectile : MonoBehaviour {
	public animEnemy _animEnemyBossProjectile;
	public GameObject obstacleHitParticle;
	public musicSwitcher _musicSwitcherBossProjectile;
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "projectileBoss"){
			_animEnemyBossProjectile.SendMessage("DestroyProjectileObstacle");
			obstacleHitParticle.SetActive(true);
			_musicSwitcherBossProjectile.SendMessage("AudioHowitzerBoom");
		}
	}
}
