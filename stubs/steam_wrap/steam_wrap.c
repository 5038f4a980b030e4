/*
 * Stand-in for the Steam client behind the game's SWIG wrapper (libsteam_wrap.so); it is not
 * Steam. It exports the entry points the game reaches and answers them for one signed-in user
 * read from the file named by the environment variable STEAM_USER_FILE:
 *   line 1: the 64-bit SteamID, line 2: the persona name, line 3: an avatar tag.
 * Without a readable file SteamAPI_Init fails. While the API runs, each SteamAPI_RunCallbacks
 * reads the file again and, when the name or the avatar tag changed, delivers a persona change
 * (the Name and/or Avatar flag) to every connected UserCallbackAdapter, on the calling thread.
 * Lines after the third are control lines, each delivered once, in order, by the next
 * SteamAPI_RunCallbacks: "overlay 1" or "overlay 0" (the overlay opened or closed) and
 * "lobby LOBBYID FRIENDID" (the user accepted a friend's invitation to that lobby).
 * The user's stats and achievements are kept in the file beside it named STEAM_USER_FILE.stats,
 * one "stat NAME VALUE" or "achievement NAME" per line: RequestCurrentStats reads it and
 * StoreStats writes it. Every stat name is known and starts at 0.
 * Build: cc -shared -fPIC -o libsteam_wrap.so steam_wrap.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*exception_callback)(const char *message);
typedef void (*argument_exception_callback)(const char *message, const char *param_name);
typedef void (*director_callback)(void *param);

enum { PERSONA_CHANGE_NAME = 0x001, PERSONA_CHANGE_AVATAR = 0x040 };

struct user {
	uint64_t steam_id;
	char name[256];
	char avatar[256];
};

struct persona_state_change {
	uint64_t steam_id;
	int change_flags;
};

struct game_overlay_activated {
	unsigned char active;
};

struct game_lobby_join_requested {
	uint64_t lobby, friend_id;
};

enum { MAX_CONTROL = 64 };
static char control[MAX_CONTROL][256];
static int control_count, controls_delivered;

struct adapter {
	director_callback on_callback[4]; /* persona, overlay, server change, lobby join */
	struct adapter *next;
};

static argument_exception_callback argument_null_exception;
static int running;
static struct user current;
static struct adapter *adapters;
static struct persona_state_change last_change; /* stays valid until the next change */
static int user_interface, friends_interface, user_stats_interface; /* their addresses are the interface pointers */

enum { MAX_STATS = 128 };
struct stat_entry {
	char name[128];
	int value;
	int achieved; /* 1: an achievement, 0: a stat */
};
static struct stat_entry stats[MAX_STATS];
static int stat_count;

/* Reads the user file; returns 0 when there is none or its first line is no SteamID. */
static int read_user(struct user *u)
{
	const char *path = getenv("STEAM_USER_FILE");
	FILE *f;
	char line[256];
	char *end;
	if (path == NULL || (f = fopen(path, "r")) == NULL)
		return 0;
	memset(u, 0, sizeof *u);
	if (fgets(line, sizeof line, f) != NULL)
		u->steam_id = strtoull(line, &end, 10);
	if (u->steam_id != 0 && fgets(u->name, sizeof u->name, f) != NULL)
		fgets(u->avatar, sizeof u->avatar, f);
	control_count = 0;
	while (control_count < MAX_CONTROL && fgets(control[control_count], sizeof control[0], f) != NULL)
		control_count++;
	fclose(f);
	u->name[strcspn(u->name, "\r\n")] = 0;
	u->avatar[strcspn(u->avatar, "\r\n")] = 0;
	return u->steam_id != 0;
}

void SWIGRegisterExceptionCallbacks_steam_wrap(exception_callback application,
	exception_callback arithmetic, exception_callback divide_by_zero,
	exception_callback index_out_of_range, exception_callback invalid_operation,
	exception_callback io, exception_callback null_reference, exception_callback out_of_memory,
	exception_callback overflow, exception_callback system)
{
}

void SWIGRegisterExceptionArgumentCallbacks_steam_wrap(argument_exception_callback argument,
	argument_exception_callback argument_null, argument_exception_callback argument_out_of_range)
{
	argument_null_exception = argument_null;
}

unsigned int CSharp_SteamAPI_Init(void)
{
	if (!running && read_user(&current)) {
		running = 1;
		controls_delivered = control_count; /* control lines written before the start are old */
	}
	return running;
}

static void deliver(int which, void *param)
{
	struct adapter *a;
	for (a = adapters; a != NULL; a = a->next)
		if (a->on_callback[which] != NULL)
			a->on_callback[which](param);
}

/* The control lines added since the last call, as overlay and lobby-join callbacks. */
static void deliver_controls(void)
{
	static struct game_overlay_activated overlay;
	static struct game_lobby_join_requested join;
	int active;
	unsigned long long lobby, friend_id;
	if (control_count < controls_delivered)
		controls_delivered = 0;
	while (controls_delivered < control_count) {
		const char *line = control[controls_delivered++];
		if (sscanf(line, "overlay %d", &active) == 1) {
			overlay.active = active != 0;
			deliver(1, &overlay);
		} else if (sscanf(line, "lobby %llu %llu", &lobby, &friend_id) == 2) {
			join.lobby = lobby;
			join.friend_id = friend_id;
			deliver(3, &join);
		}
	}
}

void CSharp_SteamAPI_Shutdown(void)
{
	running = 0;
}

void CSharp_SteamAPI_RunCallbacks(void)
{
	struct user now;
	int flags = 0;
	if (!running || !read_user(&now) || now.steam_id != current.steam_id)
		return;
	deliver_controls();
	if (strcmp(now.name, current.name) != 0)
		flags |= PERSONA_CHANGE_NAME;
	if (strcmp(now.avatar, current.avatar) != 0)
		flags |= PERSONA_CHANGE_AVATAR;
	if (flags == 0)
		return;
	current = now;
	last_change.steam_id = now.steam_id;
	last_change.change_flags = flags;
	deliver(0, &last_change);
}

void *CSharp_SteamUser(void)
{
	return running ? &user_interface : NULL;
}

void *CSharp_SteamUserStats(void)
{
	return running ? &user_stats_interface : NULL;
}

static int stats_path(char *path, size_t size)
{
	const char *user_file = getenv("STEAM_USER_FILE");
	return user_file != NULL && snprintf(path, size, "%s.stats", user_file) < (int)size;
}

static struct stat_entry *find_stat(const char *name, int achievement, int add)
{
	int i;
	for (i = 0; i < stat_count; i++)
		if (stats[i].achieved == achievement && strcmp(stats[i].name, name) == 0)
			return &stats[i];
	if (!add || stat_count == MAX_STATS || strlen(name) >= sizeof stats[0].name)
		return NULL;
	memset(&stats[stat_count], 0, sizeof stats[0]);
	strcpy(stats[stat_count].name, name);
	stats[stat_count].achieved = achievement;
	return &stats[stat_count++];
}

unsigned int CSharp_ISteamUserStats_RequestCurrentStats(void *self)
{
	char path[1024], line[256], name[128];
	int value;
	FILE *f;
	if (!running || !stats_path(path, sizeof path))
		return 0;
	stat_count = 0;
	if ((f = fopen(path, "r")) == NULL)
		return 1;
	while (fgets(line, sizeof line, f) != NULL) {
		struct stat_entry *e;
		if (sscanf(line, "stat %127s %d", name, &value) == 2 && (e = find_stat(name, 0, 1)) != NULL)
			e->value = value;
		else if (sscanf(line, "achievement %127s", name) == 1)
			find_stat(name, 1, 1);
	}
	fclose(f);
	return 1;
}

unsigned int CSharp_ISteamUserStats_GetStat__SWIG_0(void *self, const char *name, int *data)
{
	struct stat_entry *e;
	if (name == NULL || data == NULL)
		return 0;
	e = find_stat(name, 0, 0);
	*data = e != NULL ? e->value : 0;
	return 1;
}

unsigned int CSharp_ISteamUserStats_SetStat__SWIG_0(void *self, const char *name, int data)
{
	struct stat_entry *e = name != NULL ? find_stat(name, 0, 1) : NULL;
	if (e == NULL)
		return 0;
	e->value = data;
	return 1;
}

unsigned int CSharp_ISteamUserStats_SetAchievement(void *self, const char *name)
{
	return name != NULL && find_stat(name, 1, 1) != NULL;
}

unsigned int CSharp_ISteamUserStats_StoreStats(void *self)
{
	char path[1024];
	FILE *f;
	int i;
	if (!running || !stats_path(path, sizeof path) || (f = fopen(path, "w")) == NULL)
		return 0;
	for (i = 0; i < stat_count; i++) {
		if (stats[i].achieved)
			fprintf(f, "achievement %s\n", stats[i].name);
		else
			fprintf(f, "stat %s %d\n", stats[i].name, stats[i].value);
	}
	fclose(f);
	return 1;
}

void *CSharp_SteamFriends(void)
{
	return running ? &friends_interface : NULL;
}

/* CSteamID: the packed 64-bit ID, allocated for the caller that owns the wrapper. */
void *CSharp_new_CSteamID__SWIG_3(unsigned long long id)
{
	uint64_t *p = malloc(sizeof *p);
	*p = id;
	return p;
}

void CSharp_delete_CSteamID(void *p)
{
	free(p);
}

unsigned int CSharp_CSteamID_GetAccountID(void *p)
{
	return (unsigned int)(*(uint64_t *)p & 0xFFFFFFFFu);
}

unsigned long long CSharp_CSteamID_ConvertToUint64(void *p)
{
	return *(uint64_t *)p;
}

void *CSharp_ISteamUser_GetSteamID(void *self)
{
	return CSharp_new_CSteamID__SWIG_3(current.steam_id);
}

/* Returned strings are malloc'd: the runtime frees them. */
char *CSharp_ISteamFriends_GetPersonaName(void *self)
{
	return strdup(current.name);
}

/* Only the signed-in user is known here; Steam names anyone else "[unknown]". */
char *CSharp_ISteamFriends_GetFriendPersonaName(void *self, void *steam_id)
{
	if (steam_id == NULL) {
		argument_null_exception("Attempt to dereference null CSteamID", 0);
		return NULL;
	}
	return strdup(*(uint64_t *)steam_id == current.steam_id ? current.name : "[unknown]");
}

void *CSharp_new_UserCallbackAdapter(void)
{
	struct adapter *a = calloc(1, sizeof *a);
	a->next = adapters;
	adapters = a;
	return a;
}

void *CSharp_UserCallbackAdapterUpcast(void *p)
{
	return p;
}

void CSharp_UserCallbackAdapter_director_connect(void *self, director_callback persona,
	director_callback overlay, director_callback server_change, director_callback lobby_join)
{
	struct adapter *a = self;
	a->on_callback[0] = persona;
	a->on_callback[1] = overlay;
	a->on_callback[2] = server_change;
	a->on_callback[3] = lobby_join;
}

void CSharp_delete_UserCallbackAdapter(void *self)
{
	struct adapter **a;
	for (a = &adapters; *a != NULL; a = &(*a)->next)
		if (*a == self) {
			*a = (*a)->next;
			free(self);
			return;
		}
}

unsigned long long CSharp_PersonaStateChange_t_m_ulSteamID_get(void *p)
{
	return ((struct persona_state_change *)p)->steam_id;
}

int CSharp_PersonaStateChange_t_m_nChangeFlags_get(void *p)
{
	return ((struct persona_state_change *)p)->change_flags;
}

unsigned char CSharp_GameOverlayActivated_t_m_bActive_get(void *p)
{
	return ((struct game_overlay_activated *)p)->active;
}

/* The IDs are handed out as borrowed CSteamIDs: pointers to their 64-bit values. */
void *CSharp_GameLobbyJoinRequested_t_m_steamIDLobby_get(void *p)
{
	return &((struct game_lobby_join_requested *)p)->lobby;
}

void *CSharp_GameLobbyJoinRequested_t_m_steamIDFriend_get(void *p)
{
	return &((struct game_lobby_join_requested *)p)->friend_id;
}
