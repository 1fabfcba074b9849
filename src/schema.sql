-- The receiver's channel database: the five tables with the columns that DataOperate's SQL names.
CREATE TABLE sat_para_table (
    db_id INTEGER PRIMARY KEY AUTOINCREMENT,
    sat_name TEXT,
    lnb_num INTEGER,
    lof_hi INTEGER,
    lof_lo INTEGER,
    lof_threshold INTEGER,
    signal_22khz INTEGER,
    voltage INTEGER,
    motor_num INTEGER,
    pos_num INTEGER,
    lo_direction INTEGER,
    la_direction INTEGER,
    longitude INTEGER,
    latitude INTEGER,
    sat_longitude INTEGER,
    diseqc_mode INTEGER,
    tone_burst INTEGER,
    committed_cmd INTEGER,
    uncommitted_cmd INTEGER,
    repeat_count INTEGER,
    sequence_repeat INTEGER,
    fast_diseqc INTEGER,
    cmd_order INTEGER,
    selected INTEGER,
    sat_reserveInt1 INTEGER
);

CREATE TABLE ts_table (
    db_id INTEGER PRIMARY KEY AUTOINCREMENT,
    src INTEGER,
    db_net_id INTEGER,
    ts_id INTEGER,
    freq INTEGER,
    symb INTEGER,
    db_sat_para_id INTEGER,
    polar INTEGER,
    dvbt_flag INTEGER
);

CREATE TABLE srv_table (
    db_id INTEGER PRIMARY KEY AUTOINCREMENT,
    src INTEGER,
    db_net_id INTEGER,
    db_ts_id INTEGER,
    name TEXT,
    service_id INTEGER,
    service_type INTEGER,
    eit_schedule_flag INTEGER,
    eit_pf_flag INTEGER,
    running_status INTEGER,
    free_ca_mode INTEGER,
    volume INTEGER,
    aud_track INTEGER,
    vid_pid INTEGER,
    vid_fmt INTEGER,
    scrambled_flag INTEGER,
    current_aud INTEGER,
    aud_pids TEXT,
    aud_fmts TEXT,
    aud_langs TEXT,
    db_sub_id INTEGER,
    chan_num INTEGER,
    skip INTEGER,
    lock INTEGER,
    favor INTEGER,
    lcn INTEGER,
    sd_lcn INTEGER,
    hd_lcn INTEGER,
    default_chan_num INTEGER,
    chan_order INTEGER,
    db_sat_para_id INTEGER,
    dvbt2_plp_id INTEGER,
    major_chan_num INTEGER,
    minor_chan_num INTEGER,
    access_controlled INTEGER,
    hidden INTEGER,
    hide_guide INTEGER,
    source_id INTEGER,
    pmt_pid INTEGER,
    provider_name TEXT,
    pcr_pid INTEGER,
    hd INTEGER,
    ca_systems TEXT,
    ts_id INTEGER,
    srv_version INTEGER,
    nit_version INTEGER,
    scan_type INTEGER
);

CREATE TABLE grp_table (
    db_id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT
);

CREATE TABLE grp_map_table (
    db_id INTEGER PRIMARY KEY AUTOINCREMENT,
    db_srv_id INTEGER,
    db_grp_id INTEGER
);
