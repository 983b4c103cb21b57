// version: 1.0
//==INSERT==
(() => { const p = document.getElementById('prompt'); if (!p) return 'missing'; p.value = `{escapedText}`; document.getElementById('send').click(); return 'inserted'; })()
//==READ==
(() => { const r = document.querySelectorAll('.reply'); return r.length ? r[r.length - 1].innerText : ''; })()
