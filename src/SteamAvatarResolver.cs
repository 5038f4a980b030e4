/*
 * Declares handler signatures for Steam avatar resolution results and resolver errors, each taking
 * one event object.
 */
using Steamworks;
using UnityEngine;

public delegate void SteamAvatarResolutionHandler(SteamAvatarResolutionEvent ev);
public delegate void SteamResolverErrorHandler(SteamResolverErrorEvent ev);
