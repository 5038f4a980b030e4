/*
 * Declares the success and failure callbacks for AvatarWorker and the three Steam avatar image
 * sizes.
 */
using System;
using UnityEngine;

internal delegate void WorkerSuccess(AvatarWorker worker, string avatarUrl);
internal delegate void WorkerFailure(AvatarWorker worker, Exception cause);

public enum SteamAvatarImageSizes
{
	Icon = 0,
	Medium = 1,
	Full = 2
}
