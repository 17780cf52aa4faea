/*
 * When a collider tagged projectileBoss enters, runs the maze hit reaction and has the boss's
 * animEnemy remove its projectile.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
public class mazeProjectileHit : MonoBehaviour {
	public animationsMaze _animMazeProjectile;
	public animEnemy _animEnemyBossProjectileMaze;
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "projectileBoss"){
			_animMazeProjectile.Maze_Hit_Boss();
			_animEnemyBossProjectileMaze.DestroyProjectileObstacle();
		}
	}
}
